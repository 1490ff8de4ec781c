/*
 * Offers the elite advances a DH2 character can take, producing the Psyker advance only when the
 * "Mystic" ROLE creation step has been chosen.
 */
using System.Collections.Generic;
using CharacterData.data.dto.trait;
using CharacterManagementData.data.dto;
using static CharacterData.data.enums.CreationStage;
using static CharacterData.data.enums.EliteAdvanceType;

namespace CharacterManagementData.logic.elite.dh2;

public sealed class DH2EliteAdvanceGenerator<TraitDto> : EliteAdvanceGenerator<TraitDto>
    where TraitDto : ExtendedCharacterTrait
{
    public DH2EliteAdvanceGenerator(AdvanceGeneratorContext<TraitDto> advanceGeneratorContext) : base(
        advanceGeneratorContext)
    {
    }

    protected override IEnumerable<EliteAdvance> GetAdvances()
    {
        // Because this is an iterator, the step check runs when the result is enumerated, not when
        // GetAdvances is called, and each enumeration checks again.
        if (CreationStepsStorage.IsStepChosen("Mystic", ROLE))
        {
            yield return CreateNewAdvance(Psyker, true);
        }
    }
}
