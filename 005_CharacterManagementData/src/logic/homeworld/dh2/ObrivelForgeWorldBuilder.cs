/*
 * Defines the Forge World homeworld for HomeworldBuilderBase, and it is one of the few builders
 * here that offers a talent choice. The homeworld bonus is carried twice: once as data in
 * BuildChoiceTalents and once as prose in GetHomeworldBonus. The other hooks yield three
 * characteristic modifiers, the Intelligence aptitude and the Linguistics (Low Gothic) skill. The
 * void hooks set wounds 8 and fate 3 on _stepToBuild. Forced talents are null.
 */
using CharacterManagementData.data.dto.choiceResult;
using CharacterManagementData.logic.creation.step;
using CharacterData.data.enums;
using System.Collections.Generic;

namespace CharacterManagementData.logic.homeworld.dh2
{
    class ObrivelForgeWorldBuilder : HomeworldBuilderBase
    {
        protected override string GetStepName() => "Forge World";

        protected override IEnumerable<CharacteristicModifierData> BuildForcedCharacteristicModifiers()
        {
            // Int and T are requested with true and Fel with false.
            yield return GetCharacteristicModifier(CharacteristicType.Int, true);
            yield return GetCharacteristicModifier(CharacteristicType.T, true);
            yield return GetCharacteristicModifier(CharacteristicType.Fel, false);
        }

        /// <summary>
        /// Not sealed here, because this builder supplies a choice group.
        /// </summary>
        protected override IEnumerable<IOneOrMoreTalents[]> BuildChoiceTalents()
        {
            // One array is one group of alternatives. This group holds the two talents the bonus
            // text offers as an either-or pick, each resolved by name through
            // CommonCreationStepBuilder. Because the method is an iterator, the lookups happen
            // only when the result is enumerated.
            yield return new IOneOrMoreTalents[]
            {
                CommonCreationStepBuilder.GetTalentByName("Technical Knock"),
                CommonCreationStepBuilder.GetTalentByName("Weapon-Tech")
            };
        }

        protected override IEnumerable<AptitudeBaseData> BuildForcedAptitudes()
        {
            yield return new AptitudeBaseData(AptitudeType.Intelligence);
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
            this._stepToBuild.WoundsModifier = 8;
        }

        protected override void BuildBasicFate()
        {
            this._stepToBuild.FateModifier = 3;
        }

        protected override IEnumerable<int> BuildFateThresholds()
        {
            yield return 8;
        }

        protected override string GetHomeworldBonus()
        {
            // This text and BuildChoiceTalents name the same two talents, but nothing in the code
            // ties them together. A change to one has to be made to the other by hand.
            return "A forge world character starts with either the Technical Knock or Weapon-Tech talent.";
        }

        protected override IEnumerable<string> BuildTags()
        {
            yield return "tech";
            yield return "tech-priest";
            yield return "omnissiah";
            yield return "machine";
            yield return "machines";
            yield return "machine god";
            yield return "technology";
            yield return "industry";
            yield return "industrial";
            yield return "manufactorum";
        }
    }
}
