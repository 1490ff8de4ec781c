/*
 * Narrows the general creation-step builder to careers. Sealed overrides fix each career to no
 * wounds roll, no speciality skills, forced talents, choice traits or characteristic modifiers,
 * empty creation points and no mutation roll. Subclasses supply the name, aptitudes, skills,
 * talents, rule text and optional bonus options. Fate thresholds and forced traits stay
 * overridable.
 */
using CharacterData.data.enums;
using CharacterManagementData.data.dto.choiceResult;
using CharacterManagementData.data.dto.creation;
using CharacterManagementData.data.enums;
using CharacterManagementData.logic.creation.step;
using System.Collections.Generic;
using System.Linq;

namespace CharacterManagementData.logic.career
{
    public abstract class CareerBuilderBase : CommonCreationStepBuilder
    {
        /// <summary>
        /// BuildAdditionalText must run first, because the default BuildBonus reads
        /// _stepToBuild.Additional. Reversing the order would leave careers without their own
        /// BuildBonus with a Bonus taken before Additional was set.
        /// </summary>
        protected sealed override void BuildCustomStepParts()
        {
            BuildAdditionalText();
            // The null-conditional keeps BonusChoices null for careers that offer no options,
            // where calling ToList on null would throw.
            _stepToBuild.BonusChoices = BuildBonusChoices()?.ToList();
            _stepToBuild.Bonus = BuildBonus();
        }

        protected sealed override bool BuildProvidesWoundsRoll()
        {
            return false;
        }

        protected override IEnumerable<int> BuildFateThresholds()
        {
            return null;
        }

        protected sealed override IEnumerable<SkillBaseData> BuildSpecialitySkills()
        {
            return null;
        }

        protected sealed override IEnumerable<TalentBaseData> BuildForcedTalents()
        {
            return null;
        }

        protected override IEnumerable<TraitBaseData> BuildForcedTraits()
        {
            return null;
        }

        protected sealed override IEnumerable<TraitBaseData[]> BuildChoiceTraits()
        {
            return null;
        }

        protected sealed override IEnumerable<CharacteristicModifierData> BuildForcedCharacteristicModifiers()
        {
            return null;
        }

        protected sealed override IEnumerable<CharacteristicModifierData[]> BuildChoiceCharacteristicModifiers()
        {
            return null;
        }

        protected sealed override CreationPointsData BuildCreationPointsData()
        {
            return CreationPointsData.Empty;
        }

        protected sealed override RollType BuildMutationRollType()
        {
            return RollType.NONE;
        }

        protected abstract void BuildAdditionalText();

        public virtual string BuildBonus()
        {
            return _stepToBuild.Additional;
        }

        protected virtual IEnumerable<string> BuildBonusChoices()
        {
            return null;
        }
    }
}
