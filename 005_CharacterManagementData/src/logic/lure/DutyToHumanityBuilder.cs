/*
 * Defines the Duty to Humanity lure, which grants three forced skills and two forced talents. The
 * Profit Factor loss appears only as Additional text. This class does not override
 * BuildCreationPointsData, so nothing here asks for a roll. The choice and speciality hooks return
 * null.
 */
using System.Collections.Generic;
using CharacterData.data.dto;
using CharacterData.data.enums;
using CharacterManagementData.data.dto.choiceResult;
using static CharacterManagementData.logic.creation.step.CommonCreationStepBuilder;

namespace CharacterManagementData.logic.lure;

internal class DutyToHumanityBuilder : LureBuilderBase
{
    #region implementation of abstract methods

    protected override string GetStepName()
    {
        return "Duty to Humanity";
    }

    protected override void BuildAdditionalText()
    {
        // The loss is stated only as text; no member of this class changes a Profit Factor value.
        _stepToBuild.Additional = "You lose 1 Profit Factor";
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
        // These are plain lookups by SkillType with no speciality string, yielded in the order
        // listed.
        yield return GetSkillByType(SkillType.INQUIRY);
        yield return GetSkillByType(SkillType.PERCEPTION);
        yield return GetSkillByType(SkillType.SCHOLASTIC_LORE);
    }

    protected override IEnumerable<TalentBaseData> BuildForcedTalents()
    {
        // The trailing true is passed by position. The next call names isMandatory instead, so it
        // passes no speciality string.
        yield return GetTalentByName("Peer", "Destitute", true);
        yield return GetTalentByName("Sound Constitution", isMandatory: true);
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
        // "duty-bound" also appears in DutyToTheDynastyBuilder's tags, so a search on it returns
        // both lures.
        yield return "commitment";
        yield return "kind";
        yield return "empathetic";
        yield return "sympathetic";
        yield return "helpful";
        yield return "compassionate";
        yield return "duty-bound";
    }

    #endregion
}
