/*
 * Builds the "Seeker of Truth (New Horizons)" lure step. It shares the open scholastic lore skill
 * with SeekerOfTruthDestinyBuilder, but forces Keen Intuition instead of Foresight and grants one
 * Corruption point. That point is stated in two places, the Additional text and
 * BuildCreationPointsData, which must be kept in step by hand.
 */
using CharacterData.data.enums;
using CharacterManagementData.data.dto;
using CharacterManagementData.data.dto.choiceResult;
using CharacterManagementData.data.dto.creation;
using CharacterManagementData.data.enums;
using CharacterManagementData.logic.creation.step;
using System.Collections.Generic;

namespace CharacterManagementData.logic.lure;

using B = CommonCreationStepBuilder;

internal class SeekerOfTruthHorizonsBuilder : LureBuilderBase
{
    protected override string GetStepName()
    {
        return "Seeker of Truth (New Horizons)";
    }

    protected override void BuildAdditionalText()
    {
        _stepToBuild.Additional = "You gain 1 Corruption Point";
    }

    protected override IEnumerable<SkillBaseData[]> BuildChoiceSkills()
    {
        return null;
    }

    protected sealed override IEnumerable<IOneOrMoreTalents[]> BuildChoiceTalents()
    {
        return null;
    }

    protected override IEnumerable<SkillBaseData> BuildForcedSkills()
    {
        return null;
    }

    protected override IEnumerable<TalentBaseData> BuildForcedTalents()
    {
        // Keen Intuition is also forced by InsaneBuilder.
        yield return B.GetTalentByName("Keen Intuition");
    }

    protected override IEnumerable<SkillBaseData> BuildSpecialitySkills()
    {
        yield return B.GetSkillLackingSpecialityByType(SkillType.SCHOLASTIC_LORE);
    }

    protected override IEnumerable<TalentBaseData> BuildSpecialityTalents()
    {
        return null;
    }

    protected sealed override CreationPointsData BuildCreationPointsData()
    {
        // The amount is fixed at 1 with RollType.NONE, in contrast to MutantBuilder's 0 plus D5,
        // matching the single point in the Additional text.
        return new CreationPointsData(PointsChoiceType.CORRUPTION, 1, RollType.NONE);
    }

    protected override IEnumerable<string> BuildTags()
    {
        // Shares the scholar, lore, knowledge and science tags with the Destiny variant and adds
        // mystery and enlightenment terms.
        yield return "scholar";
        yield return "lore";
        yield return "knowledge";
        yield return "scientist";
        yield return "science";
        yield return "mystery";
        yield return "mysterious";
        yield return "enlightenment";
        yield return "inquisitive";
    }
}
