/*
 * Builds the "Unnerving Clarity" lure step: two forced skills, a forced Resistance talent with a
 * fixed "Fear" argument, religious tags, and Insanity points from one d10 roll.
 */
using CharacterData.data.enums;
using CharacterManagementData.data.dto.choiceResult;
using CharacterManagementData.data.dto.creation;
using CharacterManagementData.data.enums;
using CharacterManagementData.logic.creation.step;
using System.Collections.Generic;

namespace CharacterManagementData.logic.lure;

using B = CommonCreationStepBuilder;

public sealed class UnnervingClarityBuilder : LureBuilderBase
{
    protected override string GetStepName()
    {
        return "Unnerving Clarity";
    }

    protected override void BuildAdditionalText()
    {
        // Keep this text aligned with BuildCreationPointsData below, which holds the same 1d10 as
        // data.
        _stepToBuild.Additional = "You gain 1d10 Insanity Points";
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
        // LOGIC takes no topic, while the scholastic lore is fixed to "Imperial Creed". Both
        // lookups run only when the sequence is enumerated.
        yield return B.GetSkillByType(SkillType.LOGIC, null);
        yield return B.GetSkillByType(SkillType.SCHOLASTIC_LORE, "Imperial Creed");
    }

    protected override IEnumerable<TalentBaseData> BuildForcedTalents()
    {
        yield return B.GetTalentByName("Resistance", "Fear");
    }

    protected override IEnumerable<SkillBaseData> BuildSpecialitySkills()
    {
        return null;
    }

    protected override IEnumerable<TalentBaseData> BuildSpecialityTalents()
    {
        return null;
    }

    protected sealed override CreationPointsData BuildCreationPointsData()
    {
        // Compared with InsaneBuilder, the type stays INSANITY and the amount 0, but RollType.D10
        // replaces D10X2, matching 1d10 rather than 2d10.
        return new CreationPointsData(PointsChoiceType.INSANITY, 0, RollType.D10);
    }

    protected override IEnumerable<string> BuildTags()
    {
        // The tags include the two-word "imperial creed", echoing the forced lore topic.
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
}
