/*
 * Defines the Duty to the Throne lure. Instead of fixed grants, it yields a Forbidden Lore skill
 * and a Hatred talent through the LackingSpeciality lookups. The Enemy is recorded only in the
 * Additional text. All choice and forced hooks return null, so the speciality hooks are the only
 * place this lure grants anything.
 */
using System.Collections.Generic;
using CharacterData.data.dto;
using CharacterData.data.enums;
using CharacterManagementData.data.dto.choiceResult;
using static CharacterManagementData.logic.creation.step.CommonCreationStepBuilder;

namespace CharacterManagementData.logic.lure;

internal class DutyToTheThroneBuilder : LureBuilderBase
{
    #region implementation of abstract methods

    protected override string GetStepName()
    {
        return "Duty to the Throne";
    }

    protected override void BuildAdditionalText()
    {
        // This text has no \n because it states a single effect.
        _stepToBuild.Additional = "You gain an Enemy in the form of a Xeno or Traitor Group";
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
        // No speciality string is given, in contrast to the fixed "Imperial Warrants" speciality
        // in DutyToTheDynastyBuilder.
        yield return GetSkillLackingSpecialityByType(SkillType.FORBIDDEN_LORE);
    }

    protected override IEnumerable<TalentBaseData> BuildSpecialityTalents()
    {
        // Hatred also appears in DutyToTheDynastyBuilder, but there it has a fixed speciality;
        // here it goes through the lacking-speciality lookup.
        yield return GetTalentLackingSpecialityByName("Hatred");
    }

    protected override IEnumerable<string> BuildTags()
    {
        yield return "commitment";
        yield return "determined";
        yield return "stubborn";
        yield return "enemy";
        yield return "puritan";
    }

    #endregion
}
