/*
 * Builds the "Insane" lure step. Besides name, text, skills, talents and tags, it overrides
 * BuildHasDisorder to attach a pattern for the disorder the player supplies. It also overrides
 * BuildCreationPointsData to request Insanity points with a doubled d10 roll.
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

public sealed class InsaneBuilder : LureBuilderBase
{
    protected override string GetStepName()
    {
        return "Insane";
    }

    protected override void BuildAdditionalText()
    {
        _stepToBuild.Additional = "You gain a Mental Disorder (provide yourself) and 2d10 Insanity Points.";
    }

    protected override IEnumerable<SkillBaseData[]> BuildChoiceSkills()
    {
        return null;
    }

    protected sealed override IEnumerable<IOneOrMoreTalents[]> BuildChoiceTalents()
    {
        yield return [
            B.GetTalentByName("Constant Vigilance (Per)"),
            B.GetTalentByName("Jaded")
        ];
    }

    protected override IEnumerable<SkillBaseData> BuildForcedSkills()
    {
        // PSYNIC is requested with a null second argument, unlike the lore skills in other lures,
        // which pass a fixed topic.
        yield return B.GetSkillByType(SkillType.PSYNIC, null);
    }

    protected override IEnumerable<TalentBaseData> BuildForcedTalents()
    {
        // The second forced talent uses the three-argument lookup that every Peer talent in these
        // lures uses.
        yield return B.GetTalentByName("Keen Intuition");
        yield return B.GetTalentByName("Peer", "The Insane", true);
    }

    protected override void BuildHasDisorder()
    {
        // The pattern is anchored at both ends and allows one or more letters, spaces and
        // parentheses only. For example, "Paranoia (Severe)" matches, while "Phobia-2" fails on
        // the hyphen and the digit.
        _stepToBuild.RestrictionsForDisorderToChoose = new DisorderRestrictions("^[a-zA-Z \\(\\)]+$", "");
    }

    protected sealed override CreationPointsData BuildCreationPointsData()
    {
        // A fixed amount of 0 with RollType.D10X2 corresponds to the "2d10 Insanity Points" in the
        // Additional text.
        return new CreationPointsData(PointsChoiceType.INSANITY, 0, RollType.D10X2);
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
        yield return "crazy";
        yield return "mad";
        yield return "psychotic";
        yield return "madness";
    }
}
