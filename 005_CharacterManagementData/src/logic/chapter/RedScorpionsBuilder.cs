/*
 * Gives one chapter's creation data. An Intelligence-or-Perception choice is combined with
 * Intimidate and Resolve aptitudes, +5 Willpower, -5 Fellowship, the Codex skill and one talent.
 * The talent is fetched through CommonCreationStepBuilder, this time with a second argument.
 * Aptitude choices are null.
 */
using CharacterData.data.enums;
using CharacterManagementData.data.dto.choiceResult;
using CharacterManagementData.logic.creation.step;

namespace CharacterManagementData.logic.chapter
{
    internal class RedScorpionsBuilder : ChapterBuilderBase
    {
        protected override IEnumerable<AptitudeBaseData[]>? BuildChoiceAptitudes()
        {
            return null;
        }

        /// <summary>
        /// One array with two +5 options: Intelligence or Perception.
        /// </summary>
        protected override IEnumerable<CharacteristicModifierData[]>? BuildChoiceCharacteristicModifiers()
        {
            yield return [
                new CharacteristicModifierData(CharacteristicType.INTELLIGENCE, 5),
                new CharacteristicModifierData(CharacteristicType.PERCEPTION, 5)
                ];
        }

        protected override IEnumerable<AptitudeBaseData> BuildForcedAptitudes()
        {
            yield return new AptitudeBaseData(AptitudeType.INTIMIDATE);
            yield return new AptitudeBaseData(AptitudeType.RESOLVE);
        }

        protected override IEnumerable<CharacteristicModifierData> BuildForcedCharacteristicModifiers()
        {
            // The two fixed modifiers add up to 0: +5 Willpower and -5 Fellowship. The penalty is
            // half the size of the -10 used by the Flesh Tearers, Marines Malevolent and Minotaurs
            // builders.
            yield return new CharacteristicModifierData(CharacteristicType.WILLPOWER, 5);
            yield return new CharacteristicModifierData(CharacteristicType.FELLOWSHIP, -5);
        }

        protected override IEnumerable<SkillBaseData>? BuildForcedSkills()
        {
            yield return new SkillBaseData(SkillType.CODEX, "Codex Astartes", false);
        }

        protected override IEnumerable<TalentBaseData>? BuildForcedTalents()
        {
            // Passes "Mutants" as a second argument next to the talent name. The Iron Hands
            // builder, by contrast, passes only a name. A new lookup runs on each enumeration.
            yield return CommonCreationStepBuilder.GetTalentByName("Hatred", "Mutants");
        }

        protected override string? GetChapterBonus()
        {
            // Verbatim literal with an embedded line break between the two bullets.
            return @"- Puritan: When Red Scorpion gains any Corruption, he lowers that amount by 2.
- Divine shield: Red scorpion may use a Fate Point to double his Armor Points on all locations for one round against attacks from demons, demonic weapons or Psychic powers. If an attack has Warp Weapon quality, it cancels out with this ability.";
        }

        protected override string GetStepName()
        {
            return "Red Scorpions";
        }
    }
}
