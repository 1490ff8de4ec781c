/*
 * Defines the "Unnerving Clarity" lure step for LureBuilderBase: forced skills and a forced
 * talent, a creation-points entry for insanity, and search tags. The choice-talent and
 * creation-points overrides are sealed, so any subclass keeps null choice talents and the same
 * points data. The remaining skill and speciality overrides return null.
 */
using System.Collections.Generic;
using CharacterData.data.dto;
using CharacterData.data.enums;
using CharacterManagementData.data.dto.choiceResult;
using CharacterManagementData.data.dto.creation;
using CharacterManagementData.data.enums;
using static CharacterManagementData.logic.creation.step.CommonCreationStepBuilder;

namespace CharacterManagementData.logic.lure;

internal class ObrivelUnnervingClarityBuilder : LureBuilderBase
{
    #region implementation of abstract methods

    protected override string GetStepName()
    {
        return "Unnerving Clarity";
    }

    protected override void BuildAdditionalText()
    {
        // Tells the player the effect that BuildCreationPointsData encodes as data.
        _stepToBuild.Additional = "You gain 1d10 Insanity Points";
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
        // This lookup passes only the skill type, while the next one adds a qualifying string.
        yield return GetSkillByType(SkillType.LORE_ADEPTUS_MINISTRORUM);
        yield return GetSkillByType(SkillType.SCHOLASTIC_LORE, "Imperial Creed");
    }

    protected override IEnumerable<TalentBaseData> BuildForcedTalents()
    {
        yield return GetTalentByName("Litany of Condemnation");
    }

    protected override IEnumerable<SkillBaseData> BuildSpecialitySkills()
    {
        return null;
    }

    protected override IEnumerable<TalentBaseData> BuildSpecialityTalents()
    {
        return null;
    }

    /// <summary>
    /// Builds the points entry from three values: the INSANITY choice type, 0 and a D10 roll type.
    /// The additional text presents this to the player as 1d10 Insanity Points.
    /// </summary>
    protected override sealed CreationPointsData BuildCreationPointsData()
    {
        return new CreationPointsData(
            PointsChoiceType.INSANITY,
            0,
            RollType.D10);
    }

    /// <summary>
    /// Tags are lowercase and include paired word forms, such as "pilgrim" and "pilgrimage".
    /// </summary>
    protected override IEnumerable<string> BuildTags()
    {
        yield return "priest";
        yield return "faith";
        yield return "ecclesiarchy";
        yield return "imperial creed";
        yield return "preacher";
        yield return "religion";
        yield return "pilgrim";
        yield return "pilgrimage";
        yield return "zealot";
        yield return "zealous";
    }

    #endregion
}
