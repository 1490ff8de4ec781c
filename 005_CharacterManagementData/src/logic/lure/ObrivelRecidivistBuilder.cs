/*
 * Defines the Recidivist lure, which grants a forced Streetwise skill, a forced Resistance talent
 * with an Interrogation speciality and a choice between two talents. The Adeptus Arbites Enemy
 * exists only in the Additional text. No rolled points are configured here, and the speciality
 * hooks return null.
 */
using System.Collections.Generic;
using CharacterData.data.dto;
using CharacterData.data.enums;
using CharacterManagementData.data.dto.choiceResult;
using static CharacterManagementData.logic.creation.step.CommonCreationStepBuilder;

namespace CharacterManagementData.logic.lure;

internal class ObrivelRecidivistBuilder : LureBuilderBase
{
    #region implementation of abstract methods

    protected override string GetStepName()
    {
        return "Recidivist";
    }

    protected override void BuildAdditionalText()
    {
        // Single effect, so no \n; the Enemy is not stored anywhere except this text.
        _stepToBuild.Additional = "You gain an Enemy in the form of the Adeptus Arbites";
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
            GetTalentByName("Air of Authority"),
            GetTalentByName("Orthoproxy")
        };
    }

    protected override IEnumerable<SkillBaseData> BuildForcedSkills()
    {
        yield return GetSkillByType(SkillType.STREETWISE);
    }

    protected override IEnumerable<TalentBaseData> BuildForcedTalents()
    {
        // The speciality is passed as the second argument with no mandatory flag, unlike the Peer
        // grants elsewhere.
        yield return GetTalentByName("Resistance", "Interrogation");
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
        yield return "scum";
        yield return "bandit";
        yield return "criminal";
        yield return "outlaw";
        yield return "gangster";
    }

    #endregion
}
