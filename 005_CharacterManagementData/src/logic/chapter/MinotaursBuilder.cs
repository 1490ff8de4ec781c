/*
 * Gives one chapter's creation data. One Weapon Skill / Ballistic Skill choice is combined with
 * fixed Survival and Conversation aptitudes, +5 Strength and a Fellowship penalty. Aptitude
 * choices, skills and talents are null, and the bonus text and step name are fixed strings.
 */
using CharacterData.data.enums;
using CharacterManagementData.data.dto.choiceResult;

namespace CharacterManagementData.logic.chapter
{
    internal class MinotaursBuilder : ChapterBuilderBase
    {
        /// <summary>
        /// Returns null, so this chapter offers no aptitude alternatives, only the two fixed
        /// aptitudes below.
        /// </summary>
        protected override IEnumerable<AptitudeBaseData[]>? BuildChoiceAptitudes()
        {
            return null;
        }

        protected override IEnumerable<CharacteristicModifierData[]>? BuildChoiceCharacteristicModifiers()
        {
            // One array with two +5 options, Weapon Skill or Ballistic Skill. It is the same pair
            // as in the Dark Angels and Marines Malevolent builders.
            yield return [
                new CharacteristicModifierData(CharacteristicType.WEAPON_SKILL, 5),
                new CharacteristicModifierData(CharacteristicType.BALLISTIC_SKILL, 5)
                ];
        }

        protected override IEnumerable<AptitudeBaseData> BuildForcedAptitudes()
        {
            yield return new AptitudeBaseData(AptitudeType.SURVIVAL);
            yield return new AptitudeBaseData(AptitudeType.CONVERSATION);
        }

        protected override IEnumerable<CharacteristicModifierData> BuildForcedCharacteristicModifiers()
        {
            // These net to -5 across the two characteristics: +5 Strength and -10 Fellowship.
            yield return new CharacteristicModifierData(CharacteristicType.STRENGTH, 5);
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
            // Verbatim literal with two bullets. The enemy talent named in the text is not yielded
            // by BuildForcedTalents here, which returns null.
            return @"- Mysterious Allies: Minotaur Marine gains +10 to Requisition Tests of Extremely Rare items and +20 to Near Unique and Unique items. In addition, he starts with Enemy (Ultramarines and their successors) Talent.
- Bringers of Imperial Will: When fighting against other Space Marines, Minotaur may use a Fate Point to receive +10 bonus to his BS, WS, Dodge and Parry tests for the remainder of the encounter.";
        }

        protected override string GetStepName()
        {
            return "Minotaurs";
        }
    }
}
