/*
 * Provides the shared base for homeworld creation steps. Its sealed BuildCustomStepParts stores
 * the step's Bonus from GetHomeworldBonus, then runs BuildWoundsModifier and BuildBasicFate, which
 * subclasses implement by writing into _stepToBuild. It seals choice aptitudes, skills, traits,
 * characteristic modifiers and speciality entries to null, turns the wounds roll on and the
 * mutation roll off, and offers two helpers that build ±3 characteristic modifiers.
 */
using CharacterData.data.enums;
using CharacterManagementData.data.dto.choiceResult;
using CharacterManagementData.data.dto.creation;
using CharacterManagementData.data.enums;
using CharacterManagementData.logic.creation.step;
using System.Collections.Generic;

namespace CharacterManagementData.logic.homeworld
{
    public abstract class HomeworldBuilderBase : CommonCreationStepBuilder
    {

        protected abstract string GetHomeworldBonus();
        protected abstract void BuildWoundsModifier();

        protected abstract void BuildBasicFate();

        #region CommonCreationStepBuilder

        /// <summary>
        /// Sealed so every homeworld fills these three parts in this order; the bonus text is
        /// stored before the two modifier hooks run.
        /// </summary>
        protected sealed override void BuildCustomStepParts()
        {
            _stepToBuild.Bonus = GetHomeworldBonus();
            BuildWoundsModifier();
            BuildBasicFate();
        }

        protected sealed override bool BuildProvidesWoundsRoll() => true;

        protected sealed override IEnumerable<AptitudeBaseData[]> BuildChoiceAptitudes() => null;

        protected sealed override IEnumerable<SkillBaseData[]> BuildChoiceSkills() => null;
        protected sealed override IEnumerable<TalentBaseData> BuildSpecialityTalents() => null;

        protected sealed override IEnumerable<SkillBaseData> BuildSpecialitySkills() => null;

        /// <summary>
        /// Left overridable, unlike its sealed neighbours, so a homeworld may still force traits;
        /// creation points and XP costs below are likewise open.
        /// </summary>
        protected override IEnumerable<TraitBaseData> BuildForcedTraits() => null;

        protected sealed override IEnumerable<TraitBaseData[]> BuildChoiceTraits() => null;

        protected sealed override IEnumerable<CharacteristicModifierData[]> BuildChoiceCharacteristicModifiers() => null;

        protected override CreationPointsData BuildCreationPointsData() => CreationPointsData.Empty;


        protected sealed override RollType BuildMutationRollType() => RollType.NONE;

        protected override int[] BuildXpCosts() => null;

        #endregion

        /// <summary>
        /// isPositive picks the sign of a fixed magnitude of 3: true gives +3 and false gives -3.
        /// </summary>
        protected CharacteristicModifierData GetCharacteristicModifier(CharacteristicType firstAptitudeType, bool isPositive = true)
        {
            return new(firstAptitudeType, isPositive ? 3 : -3);
        }

        /// <summary>
        /// Same ±3 rule, but returns a CharacteristicModifierDataWithoutNumberInLabel.
        /// </summary>
        protected CharacteristicModifierData GetCharacteristicModifierWithoutNumberInLabel(
            CharacteristicType firstAptitudeType, bool isPositive = true)
        {
            return new CharacteristicModifierDataWithoutNumberInLabel(firstAptitudeType, isPositive ? 3 : -3);
        }
    }
}
