/*
 * Gives a chapter whose creation data is entirely fixed, because both choice hooks return null. It
 * grants Auspex Use and Survival aptitudes, +5 Weapon Skill, +5 Strength and a Fellowship penalty.
 * Skills and talents are null, and the bonus text and step name are fixed strings.
 */
using CharacterData.data.enums;
using CharacterManagementData.data.dto.choiceResult;

namespace CharacterManagementData.logic.chapter
{
    internal class FleshTearersBuilder : ChapterBuilderBase
    {
        /// <summary>
        /// Returns null directly, so this chapter has no aptitude alternatives.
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
            yield return new AptitudeBaseData(AptitudeType.AUSPEX_USE);
            yield return new AptitudeBaseData(AptitudeType.SURVIVAL);
        }

        protected override IEnumerable<CharacteristicModifierData> BuildForcedCharacteristicModifiers()
        {
            // Amounts are signed. The three entries (+5, +5, -10) add up to 0 overall but change
            // three separate characteristics.
            yield return new CharacteristicModifierData(CharacteristicType.WEAPON_SKILL, 5);
            yield return new CharacteristicModifierData(CharacteristicType.STRENGTH, 5);
            // This negative entry is a penalty, not a bonus, so changing its sign would change the
            // chapter's balance.
            yield return new CharacteristicModifierData(CharacteristicType.FELLOWSHIP, -10);
        }

        protected override IEnumerable<SkillBaseData>? BuildForcedSkills()
        {
            return null;
        }

        protected override IEnumerable<TalentBaseData>? BuildForcedTalents()
        {
            return null;
        }

        protected override string? GetChapterBonus()
        {
            // Verbatim literal: the line break between the two bullets is kept in the text exactly
            // as written.
            return @"- Blood Rage: Melee attacks of a Flesh Tearer gain Vengeful (9) or upgrade the existing Vengeful quality by 1.
- Additional Fate Point usage: Flesh Tearer may use his Fate Point to change his Unnatural Strength Trait to (x2) for rounds equal to half of his WP bonus.";
        }

        protected override string GetStepName()
        {
            return "Flesh Tearers";
        }
    }
}
