/*
 * Defines the Endurance motivation step. Its aptitude is a choice between Offence Melee and
 * Intelligence rather than a forced aptitude. The step also forces the Sound Constitution talent
 * and supplies seven search tags.
 */
using System.Collections.Generic;
using CharacterManagementData.data.dto.choiceResult;
using CharacterManagementData.logic.creation.step;
using CharacterData.data.enums;

namespace CharacterManagementData.logic.motivation;

internal class EnduranceBuilder : MotivationBuilderBase
{
    protected override string GetStepName() => "Endurance";

    protected override void BuildAdditionalText()
    {
        _stepToBuild.Additional = "None";
    }

    protected override IEnumerable<AptitudeBaseData[]> BuildChoiceAptitudes()
    {
        // A single yielded array holds both aptitudes, which is the shape used to offer a choice
        // between them.
        yield return new[]
        {
            new AptitudeBaseData(AptitudeType.OFFENCE_MELEE),
            new AptitudeBaseData(AptitudeType.INTELLIGENCE),
        };
    }

    protected sealed override IEnumerable<IOneOrMoreTalents[]> BuildChoiceTalents()
    {
        return null;
    }

    protected override IEnumerable<AptitudeBaseData> BuildForcedAptitudes()
    {
        // This returns null, not an empty sequence, so the step's aptitude comes only from the
        // choice above.
        return null;
    }

    protected override IEnumerable<TalentBaseData> BuildForcedTalents()
    {
        yield return GetTalentByName("Sound Constitution", null, true);
    }

    protected override IEnumerable<TalentBaseData> BuildSpecialityTalents()
    {
        return null;
    }

    protected override IEnumerable<string> BuildTags()
    {
        yield return "survival";
        yield return "strong-willed";
        yield return "determined";
        yield return "stubborn";
        yield return "steadfast";
        yield return "tough";
        yield return "self-preservation";
    }
}
