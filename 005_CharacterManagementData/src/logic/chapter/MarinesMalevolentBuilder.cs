/*
 * Gives the chapter with the most alternatives in this set: one aptitude list and two separate
 * characteristic arrays. It also grants a fixed Resolve aptitude and a Fellowship penalty. Skills
 * and talents are null, and the bonus text and step name are fixed strings.
 */
using CharacterData.data.enums;
using CharacterManagementData.data.dto.choiceResult;

namespace CharacterManagementData.logic.chapter
{
    internal class MarinesMalevolentBuilder : ChapterBuilderBase
    {
        /// <summary>
        /// One array of 16 aptitudes. Resolve is the one left out, and it is the aptitude
        /// BuildForcedAptitudes grants, so the list never repeats the forced grant. It is the Dark
        /// Angels list with Resolve swapped for Intimidate.
        /// </summary>
        protected override IEnumerable<AptitudeBaseData[]>? BuildChoiceAptitudes()
        {
            yield return [
                new AptitudeBaseData(AptitudeType.AGILITY),
                new AptitudeBaseData(AptitudeType.ANCIENT_LORE),
                new AptitudeBaseData(AptitudeType.CONVERSATION),
                new AptitudeBaseData(AptitudeType.CONSTITUTION),
                new AptitudeBaseData(AptitudeType.AUSPEX_USE),
                new AptitudeBaseData(AptitudeType.INTIMIDATE),
                new AptitudeBaseData(AptitudeType.DECEIVE),
                new AptitudeBaseData(AptitudeType.MELEE),
                new AptitudeBaseData(AptitudeType.SURVIVAL),
                new AptitudeBaseData(AptitudeType.DODGE),
                new AptitudeBaseData(AptitudeType.FELLOWSHIP),
                new AptitudeBaseData(AptitudeType.PRESENCE),
                new AptitudeBaseData(AptitudeType.GUNNERY),
                new AptitudeBaseData(AptitudeType.LORE),
                new AptitudeBaseData(AptitudeType.PERCEPTION),
                new AptitudeBaseData(AptitudeType.RANGED)
                ];
        }

        /// <summary>
        /// Yields two arrays, each built separately. New entries have to go into the intended
        /// array: putting them in the first instead of the second changes which set they belong to.
        /// </summary>
        protected override IEnumerable<CharacteristicModifierData[]>? BuildChoiceCharacteristicModifiers()
        {
            yield return [
                new CharacteristicModifierData(CharacteristicType.WEAPON_SKILL, 5),
                new CharacteristicModifierData(CharacteristicType.BALLISTIC_SKILL, 5)
                ];
            // The second array holds six +5 options. It leaves out Weapon Skill and Ballistic
            // Skill, which belong to the first array, and Fellowship, which is penalised below.
            yield return [
                new CharacteristicModifierData(CharacteristicType.STRENGTH, 5),
                new CharacteristicModifierData(CharacteristicType.TOUGHNESS, 5),
                new CharacteristicModifierData(CharacteristicType.AGILITY, 5),
                new CharacteristicModifierData(CharacteristicType.INTELLIGENCE, 5),
                new CharacteristicModifierData(CharacteristicType.PERCEPTION, 5),
                new CharacteristicModifierData(CharacteristicType.WILLPOWER, 5)
                ];
        }

        protected override IEnumerable<AptitudeBaseData> BuildForcedAptitudes()
        {
            yield return new AptitudeBaseData(AptitudeType.RESOLVE);
        }

        protected override IEnumerable<CharacteristicModifierData> BuildForcedCharacteristicModifiers()
        {
            // The only fixed characteristic change, and it is negative: -10 Fellowship.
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

        /// <summary>
        /// Verbatim literal; the embedded line break separates the two bullets in the text.
        /// </summary>
        protected override string? GetChapterBonus()
        {
            return @"- Do What Must Be Done: Marines Malevolent gain +20 to BS test when shooting at enemy that is already fighting in melee with someone else. In addition they start with Enemy (Salamanders) Talent.
- Strive for Greatness: When using Fate Point to add +10 to WS- or BS-based Test, Marine Malevolent adds +20 instead.";
        }

        protected override string GetStepName()
        {
            return "Marines Malevolent";
        }
    }
}
