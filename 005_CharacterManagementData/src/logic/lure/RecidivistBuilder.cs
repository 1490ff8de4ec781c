/*
 * Builds the "Recidivist" lure step: an Adeptus Arbites Enemy given as text, one forced skill, one
 * forced talent, a two-way talent choice and criminal tags.
 */
using CharacterData.data.enums;
using CharacterManagementData.data.dto.choiceResult;
using CharacterManagementData.logic.creation.step;
using System.Collections.Generic;

namespace CharacterManagementData.logic.lure;

using B = CommonCreationStepBuilder;

public sealed class RecidivistBuilder : LureBuilderBase
{
    protected override string GetStepName()
    {
        return "Recidivist";
    }

    protected override void BuildAdditionalText()
    {
        // WantedFugitiveBuilder stores the same text as a separate literal, so editing one does
        // not change the other.
        _stepToBuild.Additional = "You gain an Enemy in the form of the Adeptus Arbites";
    }

    protected override IEnumerable<SkillBaseData[]> BuildChoiceSkills()
    {
        return null;
    }

    protected sealed override IEnumerable<IOneOrMoreTalents[]> BuildChoiceTalents()
    {
        // One group of two entries. "Jaded" is also offered by InsaneBuilder.
        yield return [
            B.GetTalentByName("Air of Authority"),
            B.GetTalentByName("Jaded")
        ];
    }

    protected override IEnumerable<SkillBaseData> BuildForcedSkills()
    {
        yield return B.GetSkillByType(SkillType.INTERROGATION, null);
    }

    protected override IEnumerable<TalentBaseData> BuildForcedTalents()
    {
        // Resistance with "Interrogation" pairs with the INTERROGATION skill forced above.
        yield return B.GetTalentByName("Resistance", "Interrogation");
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
        // Of these tags, only "gangster" is not also a tag of JudgedAndFoundWantingBuilder or
        // WantedFugitiveBuilder.
        yield return "scum";
        yield return "bandit";
        yield return "criminal";
        yield return "outlaw";
        yield return "gangster";
    }
}
