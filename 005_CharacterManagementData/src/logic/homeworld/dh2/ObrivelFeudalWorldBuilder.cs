/*
 * Defines the Feudal World homeworld as fixed data for HomeworldBuilderBase. It yields three
 * characteristic modifiers, the Weapon Skill aptitude and one forced skill (Linguistics
 * specialised as "Low Gothic"). It also writes wounds and fate values onto the step in
 * _stepToBuild and supplies a bonus text and tags. There are no forced talents and no talent
 * choices; both hooks return null. The armour penalty rule in the bonus text has no counterpart in
 * any data hook, so it exists only as text.
 */
using CharacterManagementData.data.dto.choiceResult;
using CharacterManagementData.logic.creation.step;
using CharacterData.data.enums;
using System.Collections.Generic;

namespace CharacterManagementData.logic.homeworld.dh2
{
    class ObrivelFeudalWorldBuilder : HomeworldBuilderBase
    {
        protected override string GetStepName() => "Feudal World";

        protected override IEnumerable<CharacteristicModifierData> BuildForcedCharacteristicModifiers()
        {
            // Perception and WS are requested with true and Int with false, in that order.
            yield return GetCharacteristicModifier(CharacteristicType.Perception, true);
            yield return GetCharacteristicModifier(CharacteristicType.WS, true);
            yield return GetCharacteristicModifier(CharacteristicType.Int, false);
        }

        /// <summary>
        /// Sealed with a null result, so no subclass can offer talent choices for this homeworld.
        /// </summary>
        protected override sealed IEnumerable<IOneOrMoreTalents[]> BuildChoiceTalents()
        {
            return null;
        }

        protected override IEnumerable<AptitudeBaseData> BuildForcedAptitudes()
        {
            yield return new AptitudeBaseData(AptitudeType.WeaponSkill);
        }

        protected override IEnumerable<SkillBaseData> BuildForcedSkills()
        {
            // The lookup runs lazily. GetSkillByType is called only when the sequence is
            // enumerated, and it is called again on every enumeration.
            yield return CommonCreationStepBuilder.GetSkillByType(SkillType.Linguistics, "Low Gothic");
        }

        protected override IEnumerable<TalentBaseData> BuildForcedTalents()
        {
            return null;
        }

        protected override string GetHomeworldBonus()
        {
            return "A feudal world character halves all penalties related to Agility imposed by any armour he is wearing.";
        }

        protected override void BuildWoundsModifier()
        {
            this._stepToBuild.WoundsModifier = 9;
        }

        protected override void BuildBasicFate()
        {
            // Pairs with the threshold of 6 yielded by BuildFateThresholds below; the two values
            // are set independently.
            this._stepToBuild.FateModifier = 3;
        }

        protected override IEnumerable<int> BuildFateThresholds()
        {
            yield return 6;
        }

        protected override IEnumerable<string> BuildTags()
        {
            yield return "medieval";
            yield return "monarchy";
            yield return "primitve";
            yield return "noble";
            yield return "nobleborn";
            yield return "nobility";
            yield return "knight";
            yield return "rural";
            yield return "inheritance";
        }
    }
}
