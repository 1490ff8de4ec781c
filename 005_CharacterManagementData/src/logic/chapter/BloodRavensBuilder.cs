/*
 * Describes one chapter for creation: two forced aptitudes, +5 to WP and INT, and one forced
 * Forbidden Lore skill. ChapterBuilderBase places the bonus text and step name on the step. Choice
 * aptitudes, choice modifiers and talents return null, so nothing is offered there.
 */
using CharacterData.data.enums;
using CharacterManagementData.data.dto.choiceResult;
using System.Collections.Generic;

namespace CharacterManagementData.logic.chapter;

internal class BloodRavensBuilder : ChapterBuilderBase
{
    protected override IEnumerable<AptitudeBaseData[]> BuildChoiceAptitudes()
    {
        return null;
    }

    protected override IEnumerable<CharacteristicModifierData[]> BuildChoiceCharacteristicModifiers()
    {
        return null;
    }

    protected override IEnumerable<AptitudeBaseData> BuildForcedAptitudes()
    {
        yield return new AptitudeBaseData(AptitudeType.INTUITION);
        yield return new AptitudeBaseData(AptitudeType.CODEX_MASTER);
    }

    protected override IEnumerable<CharacteristicModifierData> BuildForcedCharacteristicModifiers()
    {
        yield return new CharacteristicModifierData(CharacteristicType.WP, 5);
        yield return new CharacteristicModifierData(CharacteristicType.INT, 5);
    }

    protected override IEnumerable<SkillBaseData> BuildForcedSkills()
    {
        // Builds a new SkillBaseData directly with the speciality "Codex Astartes", unlike
        // CarcharodonsBuilder, which resolves its skill through GetSkillByType.
        yield return new SkillBaseData(SkillType.FORBIDDEN_LORE, "Codex Astartes");
    }

    protected override IEnumerable<TalentBaseData> BuildForcedTalents()
    {
        return null;
    }

    protected override string GetChapterBonus()
    {
        // The two rule lines are joined by \r\n into the single Bonus string.
        return "- Knowledge Is Power: When Blood Raven attacks enemy for which he possesses specific Forbidden Lore Skill, he adds +10 to either WS or BS on that attack or Doge Or Parry tests against attacks from that opponent.\r\n" +
            "- Guard It Well: Blood Raven may use a Fate Point to add +30 to a Fear Test caused by a creature on which the Marine possesses appropriate Forbidden Lore Skill.";
    }

    protected override string GetStepName()
    {
        return "Blood Ravens";
    }
}
