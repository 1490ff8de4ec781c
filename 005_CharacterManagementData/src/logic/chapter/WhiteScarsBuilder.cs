/*
 * Describes the White Scars chapter for ChapterBuilderBase with no choices. The Finesse and
 * Fieldcraft aptitudes and +5 to Perception and Agility are all forced. No skills or talents are
 * added, and the chapter bonus text holds two rules.
 */
using CharacterManagementData.data.dto.choiceResult;
using CharacterManagementData.logic.creation.step;
using CharacterManagementData.logic.creation.step.factory;
using CharacterData.data.enums;
using System.Collections.Generic;

namespace CharacterManagementData.logic.chapter
{
    internal class WhiteScarsBuilder : ChapterBuilderBase
    {
        /// <summary>
        /// Both choice hooks return null, so this chapter offers nothing to pick.
        /// </summary>
        protected override IEnumerable<AptitudeBaseData[]> BuildChoiceAptitudes()
        {
            return null;
        }

        protected override IEnumerable<CharacteristicModifierData[]> BuildChoiceCharacteristicModifiers()
        {
            return null;
        }

        protected override IEnumerable<AptitudeBaseData> BuildForcedAptitudes()
        {
            yield return new(AptitudeType.FINESSE);
            yield return new(AptitudeType.FIELDCRAFT);
        }

        protected override IEnumerable<CharacteristicModifierData> BuildForcedCharacteristicModifiers()
        {
            // Two fixed +5 modifiers, Perception then Agility.
            yield return new (CharacteristicType.PERCEPTION, 5);
            yield return new (CharacteristicType.AGILITY, 5);
        }

        protected override IEnumerable<SkillBaseData> BuildForcedSkills()
        {
            return null;
        }

        protected override IEnumerable<TalentBaseData> BuildForcedTalents()
        {
            return null;
        }

        protected override string GetChapterBonus()
        {
            // Two "- "-prefixed rule lines joined by a CRLF pair, matching the layout of the
            // Ultramarines bonus string.
            return "- Swift as the Wind: White Scar Marine may make a Half Move after he shoots with a non-Heavy weapon (can be combined with Hip Shooting Talent); if he ends this move in melee range of the enemy, he may also make a single standard attack at -20 WS (already includes +10 for standard attack).\r\n- Wind of Chogoris: White Scar may use a Fate Point to move Full Move after shooting instead and WS test is only -10.";
        }

        protected override string GetStepName()
        {
            return "White Scars";
        }
    }
}
