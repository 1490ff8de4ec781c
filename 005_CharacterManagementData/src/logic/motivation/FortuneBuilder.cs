/*
 * Defines the Fortune motivation step, the one among these builders that overrides
 * BuildFatePoints, where it sets a Fate modifier of 1. Its extra text states the same gain. Its
 * aptitude is a choice between General Cunning and General Discipline, and it forces no aptitude
 * or talent.
 */
using System.Collections.Generic;
using CharacterManagementData.data.dto.choiceResult;
using CharacterManagementData.logic.creation.step;
using CharacterData.data.enums;

namespace CharacterManagementData.logic.motivation;

internal class FortuneBuilder : MotivationBuilderBase
{
    protected override string GetStepName() => "Fortune";

    protected override void BuildAdditionalText()
    {
        // This text is for display only. The actual Fate change is the FateModifier set in
        // BuildFatePoints, so edit both together.
        _stepToBuild.Additional = "You gain 1 Fate Point";
    }

    protected override IEnumerable<AptitudeBaseData[]> BuildChoiceAptitudes()
    {
        yield return new[]
        {
            new AptitudeBaseData(AptitudeType.GENERAL_CUNNING),
            new AptitudeBaseData(AptitudeType.GENERAL_DISCIPLINE),
        };
    }

    protected sealed override IEnumerable<IOneOrMoreTalents[]> BuildChoiceTalents()
    {
        return null;
    }

    protected override IEnumerable<AptitudeBaseData> BuildForcedAptitudes()
    {
        return null;
    }

    protected override IEnumerable<TalentBaseData> BuildForcedTalents()
    {
        return null;
    }

    protected override IEnumerable<TalentBaseData> BuildSpecialityTalents()
    {
        return null;
    }

    protected override void BuildFatePoints()
    {
        // The base's BuildCustomStepParts runs this right after BuildAdditionalText.
        _stepToBuild.FateModifier = 1;
    }

    protected override IEnumerable<string> BuildTags()
    {
        yield return "wealth";
        yield return "wealthy";
        yield return "prosperity";
        yield return "luxury";
        yield return "rich";
    }
}
