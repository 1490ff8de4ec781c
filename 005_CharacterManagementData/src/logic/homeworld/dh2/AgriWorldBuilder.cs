/*
 * Describes the Agri-World homeworld as a set of overrides that each supply one piece of data: a
 * display name, rule text, three characteristic entries, one aptitude, one trait, wound and fate
 * numbers, and search tags. The void hooks write straight into _stepToBuild. The other hooks
 * return either a sequence or null.
 */
using CharacterData.data.enums;
using CharacterManagementData.data.dto.choiceResult;
using CharacterManagementData.logic.creation.step;

namespace CharacterManagementData.logic.homeworld.dh2
{
    internal class AgriWorldBuilder : HomeworldBuilderBase
    {
        protected override string GetHomeworldBonus()
        {
            return "An agri-world character starts with the Brutal Charge (2) trait.";
        }

        protected override string GetStepName()
        {
            return "Agri-World";
        }

        /// <summary>
        /// Yields Fellowship, Strength, then Agility. Only the Agility call passes an explicit
        /// false, so keep that flag with Agility if the order changes.
        /// </summary>
        protected override IEnumerable<CharacteristicModifierData> BuildForcedCharacteristicModifiers()
        {
            yield return GetCharacteristicModifierWithoutNumberInLabel(CharacteristicType.FELLOWSHIP);
            yield return GetCharacteristicModifierWithoutNumberInLabel(CharacteristicType.STRENGTH);
            yield return GetCharacteristicModifierWithoutNumberInLabel(CharacteristicType.AGILITY, false);
        }
        /// <summary>
        /// Sealed, so no subclass can add talent choices. It returns null rather than an empty
        /// sequence, as the forced skill and talent hooks below also do.
        /// </summary>
        protected sealed override IEnumerable<IOneOrMoreTalents[]> BuildChoiceTalents()
        {
            return null;
        }

        protected override IEnumerable<AptitudeBaseData> BuildForcedAptitudes()
        {
            yield return new AptitudeBaseData(AptitudeType.STRENGTH);
        }

        protected override IEnumerable<SkillBaseData> BuildForcedSkills()
        {
            return null;
        }

        protected override IEnumerable<TalentBaseData> BuildForcedTalents()
        {
            return null;
        }

        protected override void BuildWoundsModifier()
        {
            // Writes into the shared _stepToBuild instead of returning a value, so it relies on
            // that step object already existing when it is called.
            _stepToBuild.WoundsModifier = 8;
        }

        protected override void BuildBasicFate()
        {
            _stepToBuild.FateModifier = 2;
        }

        protected override IEnumerable<int> BuildFateThresholds()
        {
            yield return 7;
        }

        protected override IEnumerable<TraitBaseData> BuildForcedTraits()
        {
            // Must stay in step with the bonus text, which promises Brutal Charge at level 2.
            yield return new TraitBaseData(TraitType.BRUTAL_CHARGE, 2);
        }

        protected override IEnumerable<string> BuildTags()
        {
            yield return "agriculture";
            yield return "animals";
            yield return "food";
            yield return "nature";
            yield return "rural";
            yield return "farming";
        }
    }
}
