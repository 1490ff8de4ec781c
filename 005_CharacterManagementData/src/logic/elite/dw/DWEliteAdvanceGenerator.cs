/*
 * Supplies no elite advances for DW characters: GetAdvances returns the shared empty array from
 * Array.Empty, so callers see zero items and nothing is allocated.
 */
using System;
using System.Collections.Generic;
using CharacterData.data.dto.trait;

namespace CharacterManagementData.logic.elite.dw;

public sealed class DWEliteAdvanceGenerator<TraitDto> : EliteAdvanceGenerator<TraitDto>
    where TraitDto : ExtendedCharacterTrait
{
    public DWEliteAdvanceGenerator(AdvanceGeneratorContext<TraitDto> advanceGeneratorContext) : base(
        advanceGeneratorContext)
    {
    }

    protected override IEnumerable<EliteAdvance> GetAdvances()
    {
        return Array.Empty<EliteAdvance>();
    }
}
