/*
 * Provides fixed creation data for one chapter with no choices. It grants Resolve and Fellowship
 * aptitudes, +5 Ballistic Skill, +5 Willpower and the Codex Astartes skill. Talents are null, and
 * the bonus text and step name are fixed strings.
 */
using CharacterData.data.enums;
using CharacterManagementData.data.dto.choiceResult;

namespace CharacterManagementData.logic.chapter
{
    internal class ImperialFistsBuilder : ChapterBuilderBase
    {
        /// <summary>
        /// Both choice hooks return null, so every grant for this chapter comes from the forced
        /// hooks below.
        /// </summary>
        protected override IEnumerable<AptitudeBaseData[]>? BuildChoiceAptitudes()
        {
            return null;
        }

        protected override IEnumerable<CharacteristicModifierData[]>? BuildChoiceCharacteristicModifiers()
        {
            return null;
        }

        protected override IEnumerable<AptitudeBaseData> BuildForcedAptitudes()
        {
            yield return new AptitudeBaseData(AptitudeType.RESOLVE);
            // The Fellowship aptitude is separate from the Fellowship characteristic; no
            // Fellowship modifier is yielded here.
            yield return new AptitudeBaseData(AptitudeType.FELLOWSHIP);
        }

        protected override IEnumerable<CharacteristicModifierData> BuildForcedCharacteristicModifiers()
        {
            yield return new CharacteristicModifierData(CharacteristicType.BALLISTIC_SKILL, 5);
            yield return new CharacteristicModifierData(CharacteristicType.WILLPOWER, 5);
        }

        protected override IEnumerable<SkillBaseData>? BuildForcedSkills()
        {
            // This is an iterator, so it always yields this single skill and never returns null.
            yield return new SkillBaseData(SkillType.CODEX, "Codex Astartes", false);
        }

        protected override IEnumerable<TalentBaseData>? BuildForcedTalents()
        {
            return null;
        }

        protected override string? GetChapterBonus()
        {
            // Verbatim literal with an embedded line break, so each bullet stays on its own line
            // in the text.
            return @"- Siege Fighting Drill: When Imperial Fist benefits from Cover, he scores one additional DoS on BS tests.
- Additional Fate Point usage: for a number of rounds equal to half his Intelligence Bonus, Imperial Fist ignores the benefit of cover of the enemy.";
        }

        protected override string GetStepName()
        {
            return "Imperial Fists";
        }
    }
}
