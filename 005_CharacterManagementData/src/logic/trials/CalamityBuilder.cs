/*
 * Defines the "Calamity" trial step. The Keen Intuition talent is forced and two talent choices
 * are offered. The Profit Factor loss exists only in the description text. No creation points hook
 * is overridden, unlike the steps that grant Corruption or Insanity.
 */
using CharacterData.data.enums;
using CharacterManagementData.data.dto.choiceResult;
using CharacterManagementData.logic.creation.step;

namespace CharacterManagementData.logic.trials;

public sealed class CalamityBuilder : TrialsBuilderBase
{
    protected override string GetStepName() => "Calamity";

    protected override void BuildAdditionalText()
    {
        // Only text; no other member of this class expresses the Profit Factor loss.
        _stepToBuild.Additional = "You lose 1 Profit Factor";
    }

    protected override IEnumerable<SkillBaseData[]> BuildChoiceSkills()
    {
        return null;
    }

    /// <summary>
    /// Each yielded array is its own group, so this step produces two separate talent choices with
    /// two options each.
    /// </summary>
    protected override IEnumerable<IOneOrMoreTalents[]> BuildChoiceTalents()
    {
        yield return new IOneOrMoreTalents[] { CommonCreationStepBuilder.GetTalentByName("Iron Jaw"), CommonCreationStepBuilder.GetTalentByName("Jaded") };
        yield return new IOneOrMoreTalents[] { CommonCreationStepBuilder.GetTalentByName("Hardy"), CommonCreationStepBuilder.GetTalentByName("Iron Resolve") };
    }

    protected override IEnumerable<TalentBaseData> BuildForcedTalents()
    {
        yield return CommonCreationStepBuilder.GetTalentByName("Keen Intuition");
    }

    protected override IEnumerable<SkillBaseData> BuildSpecialitySkills()
    {
        return null;
    }

    protected override IEnumerable<TalentBaseData> BuildSpecialityTalents()
    {
        return null;
    }

    protected override IEnumerable<string> BuildTags()
    {
        yield return "famine";
        yield return "disaster";
        yield return "plague";
        yield return "desperate";
        yield return "extremis";
        // The tags are plain keywords; "horror" also appears in the Beyond the Pale and Dark
        // Voyage steps.
        yield return "horror";
    }
}
