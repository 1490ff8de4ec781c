/*
 * Describes one chapter's creation data by mixing fixed grants with alternatives. A forced
 * Intimidate aptitude and +5 Willpower sit beside one long aptitude list and one Weapon Skill /
 * Ballistic Skill pair, and each alternative set is yielded as a single array. Skills and talents
 * come back null, and the bonus text and step name are fixed strings.
 */
using CharacterData.data.enums;
using CharacterManagementData.data.dto.choiceResult;

namespace CharacterManagementData.logic.chapter
{
    internal class DarkAngelsBuilder : ChapterBuilderBase
    {
        /// <summary>
        /// Yields exactly one array of 16 aptitudes. Intimidate is the one left out, and it is the
        /// aptitude BuildForcedAptitudes grants, so no entry here repeats the forced grant. A new
        /// option belongs inside this same array, because a second yield return would create a
        /// separate array.
        /// </summary>
        protected override IEnumerable<AptitudeBaseData[]>? BuildChoiceAptitudes()
        {
            yield return [
                new AptitudeBaseData(AptitudeType.AGILITY),
                new AptitudeBaseData(AptitudeType.ANCIENT_LORE),
                new AptitudeBaseData(AptitudeType.CONVERSATION),
                new AptitudeBaseData(AptitudeType.CONSTITUTION),
                new AptitudeBaseData(AptitudeType.AUSPEX_USE),
                new AptitudeBaseData(AptitudeType.DECEIVE),
                new AptitudeBaseData(AptitudeType.RESOLVE),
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

        protected override IEnumerable<CharacteristicModifierData[]>? BuildChoiceCharacteristicModifiers()
        {
            // One array holding two +5 options, Weapon Skill or Ballistic Skill. The bonus text
            // below refers to this as the chosen characteristic (WS or BS).
            yield return [
                new CharacteristicModifierData(CharacteristicType.WEAPON_SKILL, 5),
                new CharacteristicModifierData(CharacteristicType.BALLISTIC_SKILL, 5)
                ];
        }

        protected override IEnumerable<AptitudeBaseData> BuildForcedAptitudes()
        {
            yield return new AptitudeBaseData(AptitudeType.INTIMIDATE);
        }

        protected override IEnumerable<CharacteristicModifierData> BuildForcedCharacteristicModifiers()
        {
            // This is the only fixed characteristic change for this chapter; the WS/BS bonus comes
            // only from the choice array.
            yield return new CharacteristicModifierData(CharacteristicType.WILLPOWER, 5);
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
        /// This is a verbatim literal with two bullets separated by the embedded line break. Any
        /// indentation added before the second bullet becomes part of the text.
        /// </summary>
        protected override string? GetChapterBonus()
        {
            return @"- Beast Hunter: Gain a +1 bonus to Damage against enemies for every value of their Size Trait above 4.
- Sword of Terra: Dark Angel may use a Fate Point to add the value of Beast Hunter as Felling quality to his attacks for chosen characteristic (WS or BS) bonus rounds.";
        }

        protected override string GetStepName()
        {
            return "Dark Angel";
        }
    }
}
