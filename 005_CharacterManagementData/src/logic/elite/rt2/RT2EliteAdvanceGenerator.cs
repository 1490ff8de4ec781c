/*
 * Yields the elite advances offered because of earlier creation choices. Psyker is offered when
 * either the Astropath career or the Tainted by the Warp step was chosen. Ward of the Corpse
 * Emperor is offered only to an Astropath, after Psyker.
 */
using System.Collections.Generic;
using CharacterData.data.dto.trait;
using CharacterData.data.enums;

namespace CharacterManagementData.logic.elite.rt2;

public sealed class RT2EliteAdvanceGenerator<TraitDto>(AdvanceGeneratorContext<TraitDto> advanceGeneratorContext)
    : EliteAdvanceGenerator<TraitDto>(advanceGeneratorContext)
    where TraitDto : ExtendedCharacterTrait
{
    protected override IEnumerable<EliteAdvance> GetAdvances()
    {
        var isAstropath = CreationStepsStorage.IsStepChosen("Astropath", CreationStage.CareerTypesAndCareers);
        // Both the home world stage and the native language stage are passed, so Tainted by the
        // Warp is looked for at either one.
        var isTainted = CreationStepsStorage.IsStepChosen("Tainted by the Warp", CreationStage.HomeWorld, CreationStage.NativeLanguageAndCulture);
        if (isAstropath || isTainted)
        {
            yield return CreateNewAdvance(EliteAdvanceType.Psyker);
        }
        if (isAstropath)
        {
            yield return CreateNewAdvance(EliteAdvanceType.WardOfTheCorpseEmperor);
        }
    }
}
