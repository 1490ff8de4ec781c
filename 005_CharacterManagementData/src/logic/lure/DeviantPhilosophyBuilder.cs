/*
 * Defines the Deviant Philosophy lure as overrides that LureBuilderBase calls to fill in a
 * creation step. They supply a display name, free text written into _stepToBuild.Additional, one
 * forced talent, a rolled points entry and search tags. The skill, choice-talent and speciality
 * hooks return null instead of an empty sequence. The Additional text and the CreationPointsData
 * describe the same d5 reward, so a change to one must be matched in the other.
 */
using System.Collections.Generic;
using CharacterData.data.dto;
using CharacterData.data.enums;
using CharacterManagementData.data.dto.choiceResult;
using CharacterManagementData.data.dto.creation;
using CharacterManagementData.data.enums;
using static CharacterManagementData.logic.creation.step.CommonCreationStepBuilder;

namespace CharacterManagementData.logic.lure;

internal class DeviantPhilosophyBuilder : LureBuilderBase
{
    #region implementation of abstract methods

    protected override string GetStepName()
    {
        return "Deviant Philosophy";
    }

    protected override void BuildAdditionalText()
    {
        // The \n puts the Enemy and the points reward on separate lines; the Enemy exists only in
        // this text and nothing else in the class records it.
        _stepToBuild.Additional = "You gain an Enemy in the form of the Ecclesiarchy.\nYou also gain 1d5 Corruption Points or 1d5 Insanity Points.";
    }

    protected override IEnumerable<SkillBaseData[]> BuildChoiceSkills()
    {
        return null;
    }

    /// <summary>
    /// Sealed, so a subclass of this builder cannot bring back talent choices.
    /// </summary>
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
        // This is an iterator, so the talent lookup by name runs only when the sequence is
        // enumerated, not when the method is called.
        yield return GetTalentByName("Jaded");
    }

    protected override sealed CreationPointsData BuildCreationPointsData()
    {
        // CHOICE with a D5 roll and a fixed 0 matches the "1d5 Corruption or 1d5 Insanity" text,
        // where the roll does not fix the kind of points.
        return new CreationPointsData(
            PointsChoiceType.CHOICE,
            0,
            RollType.D5);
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
        // These tags overlap heavily with FreeThinkerBuilder's, so a tag search for "heresy" finds
        // both lures.
        yield return "renegade";
        yield return "blasphemous";
        yield return "heretic";
        yield return "heretical";
        yield return "heresy";
        yield return "profane";
        yield return "scholar";
    }

    #endregion
}
