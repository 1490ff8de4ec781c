/*
 * Defines the Scavenger birthright: a Strength-or-Willpower aptitude group, a forced Survivalist
 * skill, the Keen Intuition talent and a D5 roll whose point type is left as a choice. It has no
 * skill or talent choice groups and no forced aptitude.
 */
using CharacterData.data.enums;
using CharacterManagementData.data.dto.choiceResult;
using CharacterManagementData.data.dto.creation;
using CharacterManagementData.data.enums;
using CharacterManagementData.logic.creation.step;

namespace CharacterManagementData.logic.birthright;

internal class ScavengerBuilder : BirthrightBuilderBase
{
    protected override string GetStepName() =>
        "Scavenger";

    protected override void BuildAdditionalText() =>
        _stepToBuild.Additional =
            "You also gain 1d5 Corruption Points or 1d5 Insanity Points";

    protected override IEnumerable<AptitudeBaseData[]>? BuildChoiceAptitudes()
    {
        // Yields one two-aptitude group; Strength also appears in Scapegrace's group, paired there
        // with Dexterity.
        yield return new[]
        {
            new AptitudeBaseData(AptitudeType.STRENGTH),
            new AptitudeBaseData(AptitudeType.WILLPOWER)
        };
    }

    protected override IEnumerable<SkillBaseData[]>? BuildChoiceSkills()
    {
        return default;
    }

    protected override IEnumerable<IOneOrMoreTalents[]>? BuildChoiceTalents()
    {
        return default;
    }

    protected override IEnumerable<AptitudeBaseData>? BuildForcedAptitudes()
    {
        return default;
    }

    protected override IEnumerable<SkillBaseData>? BuildForcedSkills()
    {
        yield return CommonCreationStepBuilder.GetSkillByType(SkillType.SURVIVALIST);
    }

    protected override IEnumerable<TalentBaseData>? BuildForcedTalents()
    {
        yield return CommonCreationStepBuilder.GetTalentByName("Keen Intuition",mustProvideSpecialization: false);
    }

    protected sealed override CreationPointsData BuildCreationPointsData()
    {
        // These are the same arguments as ScapegraceBuilder, matching the text's "1d5 Corruption
        // Points or 1d5 Insanity Points". Sealed keeps derived classes from changing them.
        return new CreationPointsData(PointsChoiceType.CHOICE, 0, RollType.D5);
    }

    protected override IEnumerable<string>? BuildTags()
    {
        yield return "survival";
        yield return "poverty";
        yield return "poor";
        yield return "self-preservation";
    }
}
