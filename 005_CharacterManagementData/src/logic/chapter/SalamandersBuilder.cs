/*
 * Gives one chapter's creation data. A Strength-or-Toughness choice is combined with Constitution
 * and Intimidate aptitudes and a Fellowship bonus. Aptitude choices, skills and talents are null,
 * and the bonus text and step name are fixed strings.
 */
using CharacterManagementData.data.dto.choiceResult;
using CharacterData.data.enums;

namespace CharacterManagementData.logic.chapter
{
    internal class SalamandersBuilder : ChapterBuilderBase
    {
        protected override IEnumerable<AptitudeBaseData[]>? BuildChoiceAptitudes()
        {
            return null;
        }

        protected override IEnumerable<CharacteristicModifierData[]>? BuildChoiceCharacteristicModifiers()
        {
            // One array with the same two +5 options as the Iron Hands builder, listed in the
            // opposite order (Strength first).
            yield return [
                new CharacteristicModifierData(CharacteristicType.STRENGTH, 5),
                new CharacteristicModifierData(CharacteristicType.TOUGHNESS, 5)
                ];
        }

        protected override IEnumerable<AptitudeBaseData> BuildForcedAptitudes()
        {
            yield return new AptitudeBaseData(AptitudeType.CONSTITUTION);
            yield return new AptitudeBaseData(AptitudeType.INTIMIDATE);
        }

        protected override IEnumerable<CharacteristicModifierData> BuildForcedCharacteristicModifiers()
        {
            // Unlike the penalties in several other chapters, this Fellowship change is positive:
            // +5.
            yield return new CharacteristicModifierData(CharacteristicType.FELLOWSHIP, 5);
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
            // Verbatim literal; the second bullet starts right at the line break, so it has no
            // leading spaces.
            return @"- Pyroclast: Add 8m to range of Flame and Melta weapons when used by the Salamander.
- Heat of Thousand Forges: Salamander Marine may use a Fate Point to, for one round, double his Toughness Bonus against attacks from Flame, Melta, Plasma or Volkite weapon.";
        }

        protected override string GetStepName()
        {
            return "Salamanders";
        }
    }
}
