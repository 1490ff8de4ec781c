/*
 * Defines the Fated for Greatness lure, whose effects are all numeric and textual: one Fate Point
 * set directly on the step, and an Insanity roll described through CreationPointsData. Every skill
 * and talent hook returns null. The Additional text repeats both effects, so it must be kept in
 * line with BuildCreationPointsData and BuildFatePoints.
 */
using System.Collections.Generic;
using CharacterData.data.dto;
using CharacterData.data.enums;
using CharacterManagementData.data.dto.choiceResult;
using CharacterManagementData.data.dto.creation;
using CharacterManagementData.data.enums;
using static CharacterManagementData.logic.creation.step.CommonCreationStepBuilder;

namespace CharacterManagementData.logic.lure;

internal class FatedForGreatnessBuilder : LureBuilderBase
{
    #region implementation of abstract methods

    protected override string GetStepName()
    {
        return "Fated for Greatness";
    }

    protected override void BuildAdditionalText()
    {
        // The text covers both the Fate Point from BuildFatePoints and the roll from
        // BuildCreationPointsData.
        _stepToBuild.Additional = "You gain 1 Fate Point and 1d10+1 Insanity Points";
    }

    protected override IEnumerable<SkillBaseData[]> BuildChoiceSkills()
    {
        return null;
    }

    protected override sealed IEnumerable<IOneOrMoreTalents[]> BuildChoiceTalents()
    {
        return null;
    }

    protected override IEnumerable<SkillBaseData> BuildForcedSkills()
    {
        return null;
    }

    protected override IEnumerable<TalentBaseData> BuildForcedTalents()
    {
        return null;
    }

    protected override IEnumerable<SkillBaseData> BuildSpecialitySkills()
    {
        return null;
    }

    protected override IEnumerable<TalentBaseData> BuildSpecialityTalents()
    {
        return null;
    }

    protected override sealed CreationPointsData BuildCreationPointsData()
    {
        // Every other lure here passes 0 as the second argument. This one passes 1 with
        // RollType.D10, matching the "1d10+1" in the text, and INSANITY fixes the kind of points
        // instead of offering CHOICE.
        return new CreationPointsData(
            PointsChoiceType.INSANITY,
            1,
            RollType.D10);
    }

    protected override void BuildFatePoints()
    {
        // Among the lures in this folder, this override is the only one that sets FateModifier.
        _stepToBuild.FateModifier = 1;
    }

    protected override IEnumerable<string> BuildTags()
    {
        yield return "destiny";
        yield return "purpose";
        yield return "megalomaniac";
        yield return "burden";
        yield return "ambitious";
    }

    #endregion
}
