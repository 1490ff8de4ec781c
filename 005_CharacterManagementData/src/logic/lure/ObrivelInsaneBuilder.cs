/*
 * Defines the Insane lure, which grants a forced Climb skill, two forced talents and a choice
 * between Paranoia and Jaded. BuildHasDisorder sets a pattern that limits the disorder name the
 * player enters, and BuildCreationPointsData describes the 2d10 Insanity roll. The Additional text
 * restates both, so changes to the disorder rule or the roll type should be reflected there.
 */
using System.Collections.Generic;
using CharacterData.data.dto;
using CharacterData.data.enums;
using CharacterManagementData.data.dto;
using CharacterManagementData.data.dto.choiceResult;
using CharacterManagementData.data.dto.creation;
using CharacterManagementData.data.enums;
using static CharacterManagementData.logic.creation.step.CommonCreationStepBuilder;

namespace CharacterManagementData.logic.lure;

internal class ObrivelInsaneBuilder : LureBuilderBase
{
    #region implementation of abstract methods

    protected override string GetStepName()
    {
        return "Insane";
    }

    protected override void BuildAdditionalText()
    {
        // "(provide yourself)" matches the free-text disorder restricted by BuildHasDisorder
        // below.
        _stepToBuild.Additional = "You gain a Mental Disorder (provide yourself) and 2d10 Insanity Points.";
    }

    protected override IEnumerable<SkillBaseData[]> BuildChoiceSkills()
    {
        return null;
    }

    protected override sealed IEnumerable<IOneOrMoreTalents[]> BuildChoiceTalents()
    {
        // One array of two talents, both plain lookups by name.
        yield return new IOneOrMoreTalents[]
        {
            GetTalentByName("Paranoia"),
            GetTalentByName("Jaded")
        };
    }

    protected override IEnumerable<SkillBaseData> BuildForcedSkills()
    {
        yield return GetSkillByType(SkillType.CLIMB);
    }

    protected override IEnumerable<TalentBaseData> BuildForcedTalents()
    {
        yield return GetTalentByName("Combat Sense");
        // The speciality "The Insane" and the mandatory flag are passed by position.
        yield return GetTalentByName("Peer", "The Insane", true);
    }

    protected override void BuildHasDisorder()
    {
        // The pattern accepts one or more letters, spaces or parentheses and nothing else. For
        // example, "Phobia (Dark)" passes, but "Phobia-2" fails because of the hyphen and the
        // digit, and an empty string fails because of the +. It is target-typed new, so the
        // constructed type is whatever RestrictionsForDisorderToChoose is declared as.
        _stepToBuild.RestrictionsForDisorderToChoose = new(@"^[a-zA-Z \(\)]+$", "");
    }

    protected override sealed CreationPointsData BuildCreationPointsData()
    {
        // D10X2 pairs with "2d10 Insanity Points" in the text; the fixed 0 adds nothing on top of
        // it.
        return new CreationPointsData(
            PointsChoiceType.INSANITY,
            0,
            RollType.D10X2);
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

    #endregion
}
