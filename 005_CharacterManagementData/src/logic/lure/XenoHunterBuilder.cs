/*
 * Builds the "Xeno Hunter" lure step: no Additional effect, Beasts scholastic lore and Leap Up
 * forced, and hunting tags. Every choice and speciality source returns null.
 */
using CharacterData.data.enums;
using CharacterManagementData.data.dto.choiceResult;
using CharacterManagementData.logic.creation.step;
using System.Collections.Generic;

namespace CharacterManagementData.logic.lure;

using B = CommonCreationStepBuilder;

internal class XenoHunterBuilder : LureBuilderBase
{
    protected override string GetStepName()
    {
        return "Xeno Hunter";
    }

    protected override void BuildAdditionalText()
    {
        // A literal "None" is stored, as in the other lures without an extra effect.
        _stepToBuild.Additional = "None";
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
        // The topic is fixed to "Beasts", unlike the type-only lore lookup of XenoArcanistBuilder.
        yield return B.GetSkillByType(SkillType.SCHOLASTIC_LORE, "Beasts");
    }

    protected override IEnumerable<TalentBaseData> BuildForcedTalents()
    {
        yield return B.GetTalentByName("Leap Up");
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
        // Both "hunter" and "huntsman" are listed, because the tags are plain strings with no
        // shared stem.
        yield return "animals";
        yield return "beasts";
        yield return "nature";
        yield return "huntsman";
        yield return "hunter";
    }
}
