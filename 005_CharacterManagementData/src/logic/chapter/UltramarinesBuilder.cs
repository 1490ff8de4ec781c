/*
 * Describes the Ultramarines chapter for ChapterBuilderBase. It grants a forced Leadership
 * aptitude and one choice group of sixteen other aptitudes. It adds a forced +5 Intelligence and
 * one choice group of +5 to any of eight other characteristics. It also supplies a directly built
 * Codex Astartes scholastic lore skill, no talents, and two chapter bonus lines.
 */
using CharacterManagementData.data.dto.choiceResult;
using CharacterManagementData.logic.creation.step;
using CharacterManagementData.logic.creation.step.factory;
using CharacterData.data.enums;
using System.Collections.Generic;

namespace CharacterManagementData.logic.chapter
{
    internal class UltramarinesBuilder : ChapterBuilderBase
    {
        protected override IEnumerable<AptitudeBaseData[]> BuildChoiceAptitudes()
        {
            // Leadership is not among these sixteen entries; BuildForcedAptitudes grants it
            // outright.
            yield return
            [
                new AptitudeBaseData(AptitudeType.WEAPON_SKILL),
                new AptitudeBaseData(AptitudeType.BALLISTIC_SKILL),
                new AptitudeBaseData(AptitudeType.STRENGTH),
                new AptitudeBaseData(AptitudeType.TOUGHNESS),
                new AptitudeBaseData(AptitudeType.AGILITY),
                new AptitudeBaseData(AptitudeType.INTELLIGENCE),
                new AptitudeBaseData(AptitudeType.PERCEPTION),
                new AptitudeBaseData(AptitudeType.WILLPOWER),
                new AptitudeBaseData(AptitudeType.FELLOWSHIP),
                new AptitudeBaseData(AptitudeType.OFFENCE),
                new AptitudeBaseData(AptitudeType.FINESSE),
                new AptitudeBaseData(AptitudeType.DEFENCE),
                new AptitudeBaseData(AptitudeType.TECH),
                new AptitudeBaseData(AptitudeType.KNOWLEDGE),
                new AptitudeBaseData(AptitudeType.FIELDCRAFT),
                new AptitudeBaseData(AptitudeType.SOCIAL),
            ];
        }

        protected override IEnumerable<CharacteristicModifierData[]> BuildChoiceCharacteristicModifiers()
        {
            // Intelligence is left out of these eight +5 options because it already gets a forced
            // +5. Taking Agility here gives +5 Agility alongside +5 Intelligence.
            yield return
            [
                new CharacteristicModifierData(CharacteristicType.WEAPON_SKILL, 5),
                new CharacteristicModifierData(CharacteristicType.BALLISTIC_SKILL, 5),
                new CharacteristicModifierData(CharacteristicType.STRENGTH, 5),
                new CharacteristicModifierData(CharacteristicType.TOUGHNESS, 5),
                new CharacteristicModifierData(CharacteristicType.AGILITY, 5),
                new CharacteristicModifierData(CharacteristicType.PERCEPTION, 5),
                new CharacteristicModifierData(CharacteristicType.WILLPOWER, 5),
                new CharacteristicModifierData(CharacteristicType.FELLOWSHIP, 5),
            ];
        }

        /// <summary>
        /// Leadership is the one aptitude granted without a choice.
        /// </summary>
        protected override IEnumerable<AptitudeBaseData> BuildForcedAptitudes()
        {
            yield return new (AptitudeType.LEADERSHIP);
        }

        protected override IEnumerable<CharacteristicModifierData> BuildForcedCharacteristicModifiers()
        {
            yield return new (CharacteristicType.INTELLIGENCE, 5);
        }

        protected override IEnumerable<SkillBaseData> BuildForcedSkills()
        {
            // Built with the SkillBaseData constructor rather than the base lookup helpers,
            // passing false as the third argument.
            yield return new(SkillType.SCHOLASTIC_LORE, "Codex Astartes", false);
        }

        /// <summary>
        /// Null: the chapter grants no talents.
        /// </summary>
        protected override IEnumerable<TalentBaseData> BuildForcedTalents()
        {
            return null;
        }

        protected override string GetChapterBonus()
        {
            // Two bonus lines, each starting with "- " and separated by a CRLF pair inside the
            // string.
            return "- Famed Sons: Ultramarines gain +20 to any Fellowship tests with mortal followers of the Imperium.\r\n- Spiritual Liege: May use Fate Point to use Command as a Free Action instead of Full Action.";
        }

        protected override string GetStepName()
        {
            return "Ultramarines";
        }
    }
}
