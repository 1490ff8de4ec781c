/*
 * Defines the Hive World homeworld for HomeworldBuilderBase. It yields Ag and Perception modifiers
 * requested with true and a WP modifier requested with false, the Perception aptitude and the
 * Linguistics (Low Gothic) skill. It writes wounds 8 and fate 2 into _stepToBuild, with a fate
 * threshold of 6. Talent choices and forced talents are null. The crowd and Navigate rules exist
 * only in the bonus text.
 */
using CharacterManagementData.data.dto.choiceResult;
using CharacterManagementData.logic.creation.step;
using CharacterData.data.enums;
using System.Collections.Generic;

namespace CharacterManagementData.logic.homeworld.dh2
{
    class ObrivelHiveWorldBuilder : HomeworldBuilderBase
    {
        protected override string GetStepName() => "Hive World";

        protected override IEnumerable<CharacteristicModifierData> BuildForcedCharacteristicModifiers()
        {
            // Ag and Perception carry true and WP carries false; the yield order is the order the
            // base sees.
            yield return GetCharacteristicModifier(CharacteristicType.Ag, true);
            yield return GetCharacteristicModifier(CharacteristicType.Perception, true);
            yield return GetCharacteristicModifier(CharacteristicType.WP, false);
        }

        /// <summary>
        /// Sealed and null, so no subclass can add talent choices.
        /// </summary>
        protected override sealed IEnumerable<IOneOrMoreTalents[]> BuildChoiceTalents()
        {
            return null;
        }

        protected override IEnumerable<AptitudeBaseData> BuildForcedAptitudes()
        {
            yield return new AptitudeBaseData(AptitudeType.Perception);
        }

        protected override IEnumerable<SkillBaseData> BuildForcedSkills()
        {
            // The lookup runs only when the sequence is enumerated, and it runs again on each
            // enumeration.
            yield return CommonCreationStepBuilder.GetSkillByType(SkillType.Linguistics, "Low Gothic");
        }

        protected override IEnumerable<TalentBaseData> BuildForcedTalents()
        {
            return null;
        }

        protected override string GetHomeworldBonus()
        {
            // The +20 to Navigate (Surface) tests in enclosed spaces is not backed by any skill or
            // modifier hook in this builder.
            return " A hive world character ignores crowds for purposes of movement, treating them as open terrain. When in enclosed spaces, he also gains a +20 bonus to Navigate (Surface) tests.";
        }

        protected override void BuildWoundsModifier()
        {
            // Written straight onto the step in _stepToBuild rather than returned.
            this._stepToBuild.WoundsModifier = 8;
        }

        protected override void BuildBasicFate()
        {
            this._stepToBuild.FateModifier = 2;
        }

        protected override IEnumerable<int> BuildFateThresholds()
        {
            yield return 6;
        }

        protected override IEnumerable<string> BuildTags()
        {
            yield return "underhive";
            yield return "mass";
            yield return "crowds";
            yield return "industry";
            yield return "industrial";
            yield return "manufactorum";
            yield return "cramped";
            yield return "crowded";
            yield return "urban";
            yield return "pollution";
        }
    }
}
