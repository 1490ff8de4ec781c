/*
 * Defines the Mining World homeworld for HomeworldBuilderBase. Its bonus is data: one choice group
 * of three Resistance talents. It yields S and T modifiers requested with true and an Int modifier
 * requested with false, the Strength aptitude and the Linguistics (Low Gothic) skill. Wounds 9 and
 * fate 2 are written onto _stepToBuild, with a threshold of 3. Forced talents are null. The
 * underground test bonus exists only in the bonus text.
 */
using CharacterManagementData.data.dto.choiceResult;
using CharacterManagementData.logic.creation.step;
using CharacterData.data.enums;
using System.Collections.Generic;

namespace CharacterManagementData.logic.homeworld.dh2
{
    class ObrivelMiningWorldBuilder : HomeworldBuilderBase
    {
        protected override void BuildBasicFate()
        {
            this._stepToBuild.FateModifier = 2;
        }

        protected override IEnumerable<CharacteristicModifierData> BuildForcedCharacteristicModifiers()
        {
            yield return GetCharacteristicModifier(CharacteristicType.S, true);
            yield return GetCharacteristicModifier(CharacteristicType.T, true);
            yield return GetCharacteristicModifier(CharacteristicType.Int, false);
        }

        /// <summary>
        /// Not sealed, because this builder supplies a choice group.
        /// </summary>
        protected override IEnumerable<IOneOrMoreTalents[]> BuildChoiceTalents()
        {
            // One group offering three alternatives. Each one is the same Resistance talent with a
            // different specialization, and all are looked up lazily when the sequence is
            // enumerated. The trailing comma does not add a fourth element.
            yield return new IOneOrMoreTalents[]
            {
                CommonCreationStepBuilder.GetTalentByName("Resistance", "Cold"),
                CommonCreationStepBuilder.GetTalentByName("Resistance", "Heat"),
                CommonCreationStepBuilder.GetTalentByName("Resistance", "Poisons"),
            };
        }

        protected override IEnumerable<int> BuildFateThresholds()
        {
            // The same pairing as the Feral World builder: fate modifier 2 with a threshold of 3.
            yield return 3;
        }

        protected override IEnumerable<AptitudeBaseData> BuildForcedAptitudes()
        {
            yield return new AptitudeBaseData(AptitudeType.Strength);
        }

        protected override IEnumerable<SkillBaseData> BuildForcedSkills()
        {
            yield return CommonCreationStepBuilder.GetSkillByType(SkillType.Linguistics, "Low Gothic");
        }

        protected override IEnumerable<TalentBaseData> BuildForcedTalents()
        {
            return null;
        }

        protected override void BuildWoundsModifier()
        {
            this._stepToBuild.WoundsModifier = 9;
        }

        protected override string GetHomeworldBonus()
        {
            // The three Resistance options match BuildChoiceTalents, but the +10 to Awareness and
            // Navigation tests has no data hook behind it.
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
