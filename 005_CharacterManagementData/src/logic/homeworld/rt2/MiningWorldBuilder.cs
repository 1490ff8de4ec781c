/*
 * Defines the Mining World homeworld step with +3 Strength and Toughness and -3 Intelligence in
 * the label-less form, fate modifier 2 with one fate threshold of 3, and wounds modifier 9. It
 * also grants the Fieldcraft aptitude, the Low Gothic language skill and industrial and
 * underground tags. Its one talent choice is among three Resistance variants, and the Awareness
 * and Navigation bonus exists only as text.
 */
using CharacterData.data.enums;
using CharacterManagementData.data.dto.choiceResult;
using CharacterManagementData.logic.creation.step;
using System.Collections.Generic;

namespace CharacterManagementData.logic.homeworld.rt2
{
    internal class MiningWorldBuilder : HomeworldBuilderBase
    {

        protected override void BuildBasicFate() => _stepToBuild.FateModifier = 2;

        protected override IEnumerable<CharacteristicModifierData> BuildForcedCharacteristicModifiers()
        {
            yield return GetCharacteristicModifierWithoutNumberInLabel(CharacteristicType.Strength, true);
            yield return GetCharacteristicModifierWithoutNumberInLabel(CharacteristicType.Toughness, true);
            yield return GetCharacteristicModifierWithoutNumberInLabel(CharacteristicType.Intelligence, false);
        }

        protected override IEnumerable<IOneOrMoreTalents[]> BuildChoiceTalents()
        {
            // One array, so a single pick among Resistance against Cold, Heat or Poisons; each
            // lookup passes false as a third argument, unlike the two-argument calls in the other
            // builders.
            yield return new IOneOrMoreTalents[] {
                        GetTalentByName("Resistance", "Cold", false),
                        GetTalentByName("Resistance", "Heat", false),
                        GetTalentByName("Resistance", "Poisons", false)
                    };
        }

        protected override IEnumerable<int> BuildFateThresholds()
        {
            yield return 3;
        }

        protected override IEnumerable<AptitudeBaseData> BuildForcedAptitudes()
        {
            yield return new AptitudeBaseData(AptitudeType.Fieldcraft);
        }

        protected override IEnumerable<SkillBaseData> BuildForcedSkills()
        {
            yield return GetSkillByType(SkillType.Language, "Low Gothic");
        }

        /// <summary>
        /// Returns null rather than yielding, so this method is not an iterator; no talent is
        /// forced, because the Resistance talent comes from the choice above.
        /// </summary>
        protected override IEnumerable<TalentBaseData> BuildForcedTalents()
        {
            return null;
        }

        /// <summary>
        /// 9 is above the 7 of Battlefleet and the 8 of Fortress and Imperial World.
        /// </summary>
        protected override void BuildWoundsModifier() => _stepToBuild.WoundsModifier = 9;

        protected override string GetHomeworldBonus()
        {
            return "A Mining World character starts with either the Resistance (Cold), Resistance (Heat), or Resistance (Poisons) talent. Additionally, Mining Colony characters gain a +10 to Awareness and Navigation (Surface) tests when underground.";
        }

        protected override string GetStepName() => "Mining World";

        protected override IEnumerable<string> BuildTags()
        {
            yield return "machine";
            yield return "machines";
            yield return "industry";
            yield return "industrial";
            yield return "underground";
            yield return "subterranean";
            yield return "tunnel";
            yield return "miner";
            yield return "pollution";
        }
    }
}
