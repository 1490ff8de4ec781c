/*
 * Builds the "Wanted Fugitive" lure step: an Adeptus Arbites Enemy in text, a two-way skill
 * choice, forced Underworld lore and a forced Peer talent.
 */
using CharacterData.data.enums;
using CharacterManagementData.data.dto.choiceResult;
using CharacterManagementData.logic.creation.step;
using System.Collections.Generic;

namespace CharacterManagementData.logic.lure;

using B = CommonCreationStepBuilder;

internal class WantedFugitiveBuilder : LureBuilderBase
{
    protected override string GetStepName()
    {
        return "Wanted Fugitive";
    }

    protected override void BuildAdditionalText()
    {
        _stepToBuild.Additional = "You gain an Enemy in the form of the Adeptus Arbites";
    }

    protected override IEnumerable<SkillBaseData[]> BuildChoiceSkills()
    {
        // Both options pass null as the second argument, as do the forced PSYNIC in InsaneBuilder
        // and the forced INTERROGATION in RecidivistBuilder.
        yield return [
            B.GetSkillByType(SkillType.PSYNIC, null),
            B.GetSkillByType(SkillType.INTERROGATION, null)
        ];
    }

    protected sealed override IEnumerable<IOneOrMoreTalents[]> BuildChoiceTalents()
    {
        return null;
    }

    protected override IEnumerable<SkillBaseData> BuildForcedSkills()
    {
        // Same skill type and topic as the first forced skill of HuntedByCrimeBaronBuilder and of
        // JudgedAndFoundWantingBuilder.
        yield return B.GetSkillByType(SkillType.COMMON_LORE, "Underworld");
    }

    protected override IEnumerable<TalentBaseData> BuildForcedTalents()
    {
        // Same arguments as the first option of HuntedByCrimeBaronBuilder's talent choice, but
        // here the talent is forced rather than offered.
        yield return B.GetTalentByName("Peer", "Criminal Cartels", true);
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
        yield return "bounty hunter";
        yield return "bandit";
        yield return "criminal";
        yield return "mercenary";
        yield return "outlaw";
    }
}
