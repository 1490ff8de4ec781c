/*
 * Describes the Feudal World homeworld as constant data returned from builder hooks: name, rule
 * text, three characteristic entries, the Weapon Skill aptitude, wound and fate numbers, and nine
 * tags. The forced skill, forced talent and talent-choice hooks give null. The wound and fate
 * values are written onto _stepToBuild rather than returned.
 */
using CharacterData.data.enums;
using CharacterManagementData.data.dto.choiceResult;

namespace CharacterManagementData.logic.homeworld.dh2
{
    internal class FeudalWorldBuilder : HomeworldBuilderBase
    {
        protected override string GetStepName()
        {
            return "Feudal World";
        }

        protected override IEnumerable<CharacteristicModifierData> BuildForcedCharacteristicModifiers()
        {
            yield return GetCharacteristicModifierWithoutNumberInLabel(CharacteristicType.PERCEPTION);
            yield return GetCharacteristicModifierWithoutNumberInLabel(CharacteristicType.WEAPON_SKILL);
            // Intelligence is last and is the one entry passing false.
            yield return GetCharacteristicModifierWithoutNumberInLabel(CharacteristicType.INTELLIGENCE, false);
        }
        protected sealed override IEnumerable<IOneOrMoreTalents[]> BuildChoiceTalents()
        {
            return null;
        }

        protected override IEnumerable<AptitudeBaseData> BuildForcedAptitudes()
        {
            yield return new AptitudeBaseData(AptitudeType.WEAPON_SKILL);
        }

        protected override IEnumerable<SkillBaseData> BuildForcedSkills()
        {
            return null;
        }

        protected override IEnumerable<TalentBaseData> BuildForcedTalents()
        {
            return null;
        }

        protected override string GetHomeworldBonus()
        {
            // The armour Agility rule is text only; nothing in this class changes armour values.
            return "A feudal world character ignores the maximum Agility value imposed by any armour he is wearing.";
        }

        protected override void BuildWoundsModifier()
        {
            _stepToBuild.WoundsModifier = 9;
        }

        protected override void BuildBasicFate()
        {
            _stepToBuild.FateModifier = 3;
        }

        protected override IEnumerable<int> BuildFateThresholds()
        {
            // A single threshold, 6.
            yield return 6;
        }

        /// <summary>
        /// Nine keywords yielded in this order; each enumeration runs the iterator again from the
        /// start.
        /// </summary>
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
