/*
 * Builds the "Seeker of Truth (Chosen by Destiny)" lure step: no Additional effect, one forced
 * talent, and one speciality skill of the scholastic lore type with no topic fixed.
 */
using CharacterData.data.enums;
using CharacterManagementData.data.dto.choiceResult;
using CharacterManagementData.logic.creation.step;
using System.Collections.Generic;

namespace CharacterManagementData.logic.lure;

using B = CommonCreationStepBuilder;

internal class SeekerOfTruthDestinyBuilder : LureBuilderBase
{
    protected override string GetStepName()
    {
        return "Seeker of Truth (Chosen by Destiny)";
    }

    protected override void BuildAdditionalText()
    {
        // The literal "None" is stored rather than leaving Additional unset, as WarriorBuilder and
        // the Xeno builders also do.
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
        return null;
    }

    protected override IEnumerable<TalentBaseData> BuildForcedTalents()
    {
        yield return B.GetTalentByName("Foresight");
    }

    protected override IEnumerable<SkillBaseData> BuildSpecialitySkills()
    {
        // Asks only for the type, with no topic string, unlike GetSkillByType calls that fix a
        // topic. SeekerOfTruthHorizonsBuilder makes the same call.
        yield return B.GetSkillLackingSpecialityByType(SkillType.SCHOLASTIC_LORE);
    }

    protected override IEnumerable<TalentBaseData> BuildSpecialityTalents()
    {
        return null;
    }

    protected override IEnumerable<string> BuildTags()
    {
        yield return "purpose";
        yield return "scholar";
        yield return "scientist";
        yield return "science";
        yield return "lore";
        yield return "knowledge";
    }
}
