/*
 * Gives one chapter's creation data. A Toughness-or-Strength choice is combined with fixed
 * Presence and Constitution aptitudes, +5 Ballistic Skill and one talent. The talent is fetched by
 * name through CommonCreationStepBuilder, the reason for the extra using directive. Aptitude
 * choices and skills are null.
 */
using CharacterData.data.enums;
using CharacterManagementData.data.dto.choiceResult;
using CharacterManagementData.logic.creation.step;

namespace CharacterManagementData.logic.chapter
{
    internal class IronHandsBuilder : ChapterBuilderBase
    {
        protected override IEnumerable<AptitudeBaseData[]>? BuildChoiceAptitudes()
        {
            return null;
        }

        /// <summary>
        /// Yields one array with two +5 options, Toughness and Strength. It is the only choice this
        /// chapter offers.
        /// </summary>
        protected override IEnumerable<CharacteristicModifierData[]>? BuildChoiceCharacteristicModifiers()
        {
            yield return [
                new CharacteristicModifierData(CharacteristicType.TOUGHNESS, 5),
                new CharacteristicModifierData(CharacteristicType.STRENGTH, 5)
                ];
        }

        protected override IEnumerable<AptitudeBaseData> BuildForcedAptitudes()
        {
            yield return new AptitudeBaseData(AptitudeType.PRESENCE);
            yield return new AptitudeBaseData(AptitudeType.CONSTITUTION);
        }

        protected override IEnumerable<CharacteristicModifierData> BuildForcedCharacteristicModifiers()
        {
            // This is the one fixed characteristic change; the Toughness or Strength bonus comes
            // only from the choice above.
            yield return new CharacteristicModifierData(CharacteristicType.BALLISTIC_SKILL, 5);
        }

        protected override IEnumerable<SkillBaseData>? BuildForcedSkills()
        {
            return null;
        }

        /// <summary>
        /// This iterator does not store the talent. Each enumeration calls GetTalentByName again
        /// with the literal "The Flesh is Weak", so the result depends on that lookup.
        /// </summary>
        protected override IEnumerable<TalentBaseData>? BuildForcedTalents()
        {
            yield return CommonCreationStepBuilder.GetTalentByName("The Flesh is Weak");
        }

        protected override string? GetChapterBonus()
        {
            // A single bullet with no line break, unlike the two-bullet texts of the other
            // chapters.
            return @"- Additional Fate Point usage: Iron Hand may use a Fate Point to gain Hatred Talent on chosen enemy for the remainder of the encounter. In addition, he deals half of his Intelligence Bonus as additional damage with first attack that hits that enemy.";
        }

        protected override string GetStepName()
        {
            return "Iron Hands";
        }
    }
}
