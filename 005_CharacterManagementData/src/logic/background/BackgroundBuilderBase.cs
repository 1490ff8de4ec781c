/*
 * Supplies the step parts that every background shares, on top of CommonCreationStepBuilder. A
 * background never adds a wounds roll, speciality talents, forced aptitudes or characteristic
 * modifiers; those overrides are sealed so no subclass can change them. Subclasses must provide
 * GetBonus. The remaining overrides return null, CreationPointsData.Empty or RollType.NONE as
 * defaults, which a background such as HeretekBuilder may replace.
 */
using CharacterManagementData.data.enums;
using CharacterManagementData.data.dto.choiceResult;
using CharacterManagementData.data.dto.creation;
using CharacterManagementData.logic.creation.step;
using System.Collections.Generic;

namespace CharacterManagementData.logic.background
{
    public abstract class BackgroundBuilderBase : CommonCreationStepBuilder
    {
        protected abstract string GetBonus();

        /// <summary>
        /// Copies the subclass's bonus text onto the step held in _stepToBuild. Because the method
        /// is sealed, this single assignment is the whole custom part of every background.
        /// </summary>
        protected sealed override void BuildCustomStepParts()
        {
            this._stepToBuild.Bonus = GetBonus();
        }
        
        
        protected sealed override bool BuildProvidesWoundsRoll()
        {
            return false;
        }

        protected override IEnumerable<int> BuildFateThresholds()
        {
            return null;
        }
        
        protected sealed override IEnumerable<TalentBaseData> BuildSpecialityTalents()
        {
            return null;
        }

        protected sealed override IEnumerable<AptitudeBaseData> BuildForcedAptitudes()
        {
            return null;
        }

        protected override IEnumerable<TraitBaseData> BuildForcedTraits()
        {
            return null;
        }

        protected override IEnumerable<TraitBaseData[]> BuildChoiceTraits()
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
        
        protected override CreationPointsData BuildCreationPointsData()
        {
            // The one default here that is an object (CreationPointsData.Empty) rather than null,
            // false or NONE.
            return CreationPointsData.Empty;
        }

        protected override RollType BuildMutationRollType()
        {
            return RollType.NONE;
        }

        protected override int[] BuildXpCosts()
        {
            return null;
        }
    }
}
