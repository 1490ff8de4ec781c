/*
 * Builds the "Warrior" lure step: no Additional effect, a choice between DODGE and SURVIVAL,
 * Combat Master as its only forced talent, and military tags.
 */
using CharacterData.data.enums;
using CharacterManagementData.data.dto.choiceResult;
using CharacterManagementData.logic.creation.step;
using System.Collections.Generic;

namespace CharacterManagementData.logic.lure;

using B = CommonCreationStepBuilder;

internal class WarriorBuilder : LureBuilderBase
{
    protected override string GetStepName()
    {
        return "Warrior";
    }

    protected override void BuildAdditionalText()
    {
        _stepToBuild.Additional = "None";
    }

    protected override IEnumerable<SkillBaseData[]> BuildChoiceSkills()
    {
        // A single group of two skills, both looked up by type with a null second argument.
        yield return [
            B.GetSkillByType(SkillType.DODGE, null),
            B.GetSkillByType(SkillType.SURVIVAL, null)
        ];
    }

    protected sealed override IEnumerable<IOneOrMoreTalents[]> BuildChoiceTalents()
    {
        return null;
    }

    protected override IEnumerable<SkillBaseData> BuildForcedSkills()
    {
        return null;
    }

    protected override IEnumerable<TalentBaseData> BuildForcedTalents()
    {
        // As an iterator, this lookup runs at enumeration time, so any exception it throws
        // surfaces during enumeration rather than when the method is called.
        yield return B.GetTalentByName("Combat Master");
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
        // Multi-word tags such as "imperial guard" and "astra militarum" are single strings.
        // "mercenary" is shared with WantedFugitiveBuilder.
        yield return "fighter";
        yield return "soldier";
        yield return "military";
        yield return "mercenary";
        yield return "army";
        yield return "war";
        yield return "veteran";
        yield return "imperial guard";
        yield return "pdf";
        yield return "astra militarum";
    }
}
