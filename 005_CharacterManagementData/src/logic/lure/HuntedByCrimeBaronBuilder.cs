/*
 * Builds the "Hunted by a Crime Baron" lure step by filling in the hooks that LureBuilderBase
 * leaves open: the step name, the Additional text, one talent choice, two forced lore skills and a
 * set of search tags. The remaining hooks return null.
 */
using CharacterData.data.enums;
using CharacterManagementData.data.dto.choiceResult;
using CharacterManagementData.logic.creation.step;
using System.Collections.Generic;

namespace CharacterManagementData.logic.lure;

using B = CommonCreationStepBuilder;

internal class HuntedByCrimeBaronBuilder : LureBuilderBase
{
    protected override string GetStepName()
    {
        return "Hunted by a Crime Baron";
    }

    protected override void BuildAdditionalText()
    {
        // The Enemy exists only as text. No builder method in this class adds a matching entry.
        _stepToBuild.Additional = "You gain an Enemy in the form of an Underworld group.";
    }

    protected override IEnumerable<SkillBaseData[]> BuildChoiceSkills()
    {
        return null;
    }

    protected override IEnumerable<IOneOrMoreTalents[]> BuildChoiceTalents()
    {
        // Yields a single two-element array, so the sequence holds one group. Both entries use the
        // same talent name and the same third argument, with different second strings.
        yield return [
            B.GetTalentByName("Peer", "Criminal Cartels", true),
            B.GetTalentByName("Peer", "Adeptus Arbites", true)
        ];
    }

    protected override IEnumerable<SkillBaseData> BuildForcedSkills()
    {
        // Because this is an iterator, the lookups run each time the sequence is enumerated, not
        // when the method is called.
        yield return B.GetSkillByType(SkillType.COMMON_LORE, "Underworld");
        yield return B.GetSkillByType(SkillType.FORBIDDEN_LORE, "Criminal Cartels");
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
        // All tags are lowercase. Near forms such as "pursued" and "pursue", or "rival" and
        // "rivals", are listed separately rather than derived from one another.
        yield return "pursued";
        yield return "pursue";
        yield return "chased";
        yield return "chase";
        yield return "outlaw";
        yield return "arbites";
        yield return "adeptus arbites";
        yield return "enforcer";
        yield return "enforcers";
        yield return "vengeance";
        yield return "revenge";
        yield return "vendetta";
        yield return "enemy";
        yield return "rival";
        yield return "rivals";
        yield return "opponent";
        yield return "adversary";
    }
}
