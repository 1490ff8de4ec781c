/*
 * Defines the Savant birthright: an Intelligence-or-Willpower aptitude group, a forced Significant
 * Lore skill and a Peer talent tied to Academics. It adds no points override and gives
 * learning-related tags.
 */
using CharacterData.data.enums;
using CharacterManagementData.data.dto.choiceResult;
using CharacterManagementData.logic.creation.step;

namespace CharacterManagementData.logic.birthright;

internal class SavantBuilder : BirthrightBuilderBase
{
    protected override string GetStepName() =>
        "Savant";

    protected override void BuildAdditionalText() =>
        _stepToBuild.Additional =
            "None";

    protected override IEnumerable<AptitudeBaseData[]>? BuildChoiceAptitudes()
    {
        yield return new[]
        {
            new AptitudeBaseData(AptitudeType.INTELLIGENCE),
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
        // The type is passed without a specialization, as with the other lore lookups apart from
        // Heretek's Archeotech.
        yield return CommonCreationStepBuilder.GetSkillByType(SkillType.SIGNIFICANT_LORE);
    }

    protected override IEnumerable<TalentBaseData>? BuildForcedTalents()
    {
        // Unlike every other talent lookup in these builders, this call passes true in the third
        // position. It also names "Academics" as the specialization for Peer.
        yield return CommonCreationStepBuilder.GetTalentByName("Peer",
            "Academics",
            true);
    }

    protected override IEnumerable<string>? BuildTags()
    {
        yield return "academy";
        yield return "university";
        yield return "scholar";
        yield return "lore";
        yield return "knowledge";
        yield return "scientist";
        yield return "science";
    }
}
