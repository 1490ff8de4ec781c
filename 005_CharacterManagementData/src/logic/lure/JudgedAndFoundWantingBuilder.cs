/*
 * Builds the "Judged and Found Wanting" lure step. It grants two lore skills with fixed topics and
 * returns null for every talent source. Its cybernetic augment appears only in the Additional
 * text.
 */
using CharacterData.data.enums;
using CharacterManagementData.data.dto.choiceResult;
using CharacterManagementData.logic.creation.step;
using System.Collections.Generic;

namespace CharacterManagementData.logic.lure;

using B = CommonCreationStepBuilder;

internal class JudgedAndFoundWantingBuilder : LureBuilderBase
{
    protected override string GetStepName()
    {
        return "Judged and Found Wanting";
    }

    protected override void BuildAdditionalText()
    {
        // No builder hook here produces the augment itself, so changing it means editing this
        // string.
        _stepToBuild.Additional = "You gain 1 Common quality cybernetic augment";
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
        // Each skill pairs a lore type with a fixed topic string. The lookups run lazily, when the
        // sequence is enumerated.
        yield return B.GetSkillByType(SkillType.COMMON_LORE, "Underworld");
        yield return B.GetSkillByType(SkillType.SCHOLASTIC_LORE, "Judgement");
    }

    protected override IEnumerable<TalentBaseData> BuildForcedTalents()
    {
        return null;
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
        // "scum", "bandit", "criminal" and "outlaw" also appear on RecidivistBuilder, so the same
        // tag string belongs to more than one lure.
        yield return "betrayed";
        yield return "rejected";
        yield return "abandoned";
        yield return "criminal";
        yield return "bandit";
        yield return "scum";
        yield return "outlaw";
    }
}
