/*
 * Fills in one chapter's creation data by overriding the ChapterBuilderBase hooks, and every grant
 * here is fixed. It gives two aptitudes, +5 Toughness, +5 Willpower and one Codex skill, plus a
 * bonus text and a step name. Both choice hooks and the talent hook return null, so this chapter
 * offers nothing to pick from and adds no talents.
 */
using CharacterData.data.enums;
using CharacterManagementData.data.dto.choiceResult;

namespace CharacterManagementData.logic.chapter
{
    internal class CrimsonFistsBuilder : ChapterBuilderBase
    {
        /// <summary>
        /// This is a plain method, not an iterator, so it can return null instead of an empty
        /// sequence.
        /// </summary>
        protected override IEnumerable<AptitudeBaseData[]>? BuildChoiceAptitudes()
        {
            return null;
        }

        protected override IEnumerable<CharacteristicModifierData[]>? BuildChoiceCharacteristicModifiers()
        {
            return null;
        }

        /// <summary>
        /// This is an iterator, so its body runs again on each enumeration and builds new
        /// AptitudeBaseData objects every time.
        /// </summary>
        protected override IEnumerable<AptitudeBaseData> BuildForcedAptitudes()
        {
            yield return new AptitudeBaseData(AptitudeType.CONSTITUTION);
            yield return new AptitudeBaseData(AptitudeType.RESOLVE);
        }

        protected override IEnumerable<CharacteristicModifierData> BuildForcedCharacteristicModifiers()
        {
            // Each modifier is a characteristic paired with a signed amount, and both entries here
            // are +5.
            yield return new CharacteristicModifierData(CharacteristicType.TOUGHNESS, 5);
            yield return new CharacteristicModifierData(CharacteristicType.WILLPOWER, 5);
        }

        protected override IEnumerable<SkillBaseData>? BuildForcedSkills()
        {
            // This method contains yield, so it can never return null even though the return type
            // allows it. It always yields this one Codex Astartes skill.
            yield return new SkillBaseData(SkillType.CODEX, "Codex Astartes", false);
        }

        protected override IEnumerable<TalentBaseData>? BuildForcedTalents()
        {
            return null;
        }

        /// <summary>
        /// This is a verbatim literal, so the line break and the start of the next line are part of
        /// the text. Indenting the second bullet would put spaces into the bonus text.
        /// </summary>
        protected override string? GetChapterBonus()
        {
            return @"- Till The End: When Marine and his allies are outnumbered, he gains +30 to Fear and Pinning tests.
- Famed Resilience: Crimson Fists Marine may use a Fate Point to ignore all negative effects of Critical Damage he received other than outright death for a number of rounds equal to his Willpower Bonus.";
        }

        protected override string GetStepName()
        {
            return "Crimson Fists";
        }
    }
}
