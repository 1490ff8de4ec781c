/*
 * Shared behaviour of the psyker elite advance; its variants differ only in the abstract hooks.
 * ApplySpecificChoiceChanges sets the starting psy rating and may add the Psyker aptitude. It then
 * chooses between the Sanctioned trait and random corruption, and may record a forced Willpower
 * minimum. The requirements are Willpower 40 and no Untouchable advance, which UntouchableAdvance
 * mirrors by rejecting Psyker. The cost is fixed at 300 XP.
 */
using CharacterData.data.dto;
using CharacterData.data.dto.character.interfaces;
using CharacterData.data.dto.mutation;
using CharacterData.data.dto.skill;
using CharacterData.data.dto.talent;
using CharacterData.data.enums;
using CharacterManagementData.data.dto.choiceResult;
using CharacterManagementData.logic.elite.choiceResult;
using System;
using System.Collections.Generic;
using System.Linq;
using CharacterData.data.dto.trait;
using CharacterManagementData.data.enums;

namespace CharacterManagementData.logic.elite
{
    public abstract class PsykerAdvanceBase : SelfSavedEliteAdvance
    {
        /// <summary>
        /// Source of the corruption roll for unsanctioned psykers; a caller may pass one in,
        /// otherwise a new Randomizer is created.
        /// </summary>
        private readonly Randomizer _randomizer;

        protected PsykerAdvanceBase(IRequirementsDataSource requirementsDataSource, Randomizer? randomizer = null) : base(
            EliteAdvanceType.Psyker, 300, requirementsDataSource)
        {
            _randomizer = randomizer ?? new Randomizer();
        }

        public sealed override bool HasRating => true;

        public sealed override EliteAdvanceChoiceResultsSet? ApplySpecificChoiceChanges(
            IRequirementsDataSource requirementsDataSource, EliteAdvanceChoiceResultsSet resultsSet)
        {
            // A character whose psyker advance already has a rating above zero gets no result set,
            // so applying the advance again leaves the rating untouched.
            if (requirementsDataSource.Character.GetAdvanceByType(Type)?.Rating > 0)
                return null;

            EliteAdvanceData advanceData = resultsSet.EliteAdvanceData;

            // The current and the initial rating both start at 1; being sanctioned raises both to
            // 2.
            advanceData.Rating = 1;
            advanceData.InitialRating = 1;

            if (ShouldGainNewAptitude())
            {
                resultsSet.MandatoryAptitudesData = [new AptitudeBaseData(AptitudeType.Psyker)];
            }

            if (ShouldBeSanctioned(requirementsDataSource))
            {
                // Assigning the array replaces any traits already in the set.
                resultsSet.TraitsData = [new TraitBaseData(TraitType.Sanctioned)];
                advanceData.Rating++;
                advanceData.InitialRating++;
            }
            else
                resultsSet.Corruption = _randomizer.GetHardRandomPoints() + 3;

            if (ShouldRequirementBeRemembered(requirementsDataSource))
            {
                var willpowerCharacteristic = requirementsDataSource.CharacteristicAdapter
                    .GetCharacterCharacteristicByType(CharacteristicType.Willpower);
                
                // The forced minimum never lowers an existing floor: a MinimumValue of 35 gives
                // 40, and one of 45 keeps 45.
                int chosenValue = Math.Max(40, willpowerCharacteristic.MinimumValue);
                
                resultsSet.ForcedCharacteristicMinimumValues.Add(
                    new CharacteristicModifierData(CharacteristicType.Willpower, chosenValue));
            }

            return resultsSet;
        }

        public sealed override IReadOnlyList<string> PowerFilters
        {
            get
            {
                // A new list is built on each read, so appending the subclass filters never grows
                // the base five names across calls.
                List<string> filters = ["Biomancy", "Divination", "Pyromancy", "Telekinesis", "Telepathy"];

                filters.AddRange(AdditionalPowerFilters);

                return filters.AsReadOnly();
            }
        }

        public override bool CheckRequirementsWithoutXp(IRequirementsDataSource requirementsDataSource)
        {
            EliteAdvanceRequirementsChecker checker = new(requirementsDataSource);

            checker.CharacteristicRequirements[CharacteristicType.Willpower] = 40;

            // Rejects characters who already hold the Untouchable advance, even when the Willpower
            // 40 check passes.
            return checker.Check() && requirementsDataSource.Character.GetAdvanceByType(EliteAdvanceType.Untouchable) == null;
        }

        protected abstract IReadOnlyList<string> AdditionalPowerFilters { get; }

        protected abstract bool ShouldBeSanctioned(IRequirementsDataSource requirementsDataSource);

        protected abstract bool ShouldGainNewAptitude();

        protected abstract bool ShouldRequirementBeRemembered(IRequirementsDataSource requirementsDataSource);
    }
}
