/*
 * Defines the Favored by the Faithful lure. It grants an Ecclesiarchy Common Lore skill and a
 * mandatory Peer talent with the same speciality. It has no rolled points or other extra effects.
 * All choice and speciality hooks return null.
 */
using System.Collections.Generic;
using CharacterData.data.dto;
using CharacterData.data.enums;
using CharacterManagementData.data.dto.choiceResult;
using static CharacterManagementData.logic.creation.step.CommonCreationStepBuilder;

namespace CharacterManagementData.logic.lure;

internal class FavoredByTheFaithfulBuilder : LureBuilderBase
{
    #region implementation of abstract methods

    protected override string GetStepName()
    {
        return "Favored by the Faithful";
    }

    protected override void BuildAdditionalText()
    {
        // Sets the literal text "None" instead of leaving Additional unset, so the step always
        // carries displayable text.
        _stepToBuild.Additional = "None";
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
        // The speciality string "Ecclesiarchy" matches the one given to Peer below; change both
        // together.
        yield return GetSkillByType(SkillType.COMMON_LORE, "Ecclesiarchy");
    }

    protected override IEnumerable<TalentBaseData> BuildForcedTalents()
    {
        // Passes the speciality and the mandatory flag by position.
        yield return GetTalentByName("Peer", "Ecclesiarchy", true);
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
        // ObrivelUnnervingClarityBuilder repeats these six tags and adds four more, so searches on
        // them return both lures.
        yield return "priest";
        yield return "faith";
        yield return "ecclesiarchy";
        yield return "imperial creed";
        yield return "preacher";
        yield return "religion";
    }

    #endregion
}
