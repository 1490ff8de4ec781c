/*
 * Base for states of an elite advance the character does not own yet. Only EnabledToBuy is set.
 * AlreadyBought, EnabledToChangeRating and the three rating properties are never assigned, so they
 * read false and zero. CheckRequirements asks the advance itself whether the requirements data
 * source satisfies it, then lets the subclass pick the resulting state, which may be the same
 * instance. HandleNewRating always throws.
 */
using System;
using CharacterManagementData.logic;
using CharacterManagementData.logic.elite;

namespace WH40kCharacterManager.logic.elite.state
{
    public abstract class EliteAdvanceNotBoughtState : IEliteAdvanceState
    {
        protected EliteAdvanceNotBoughtState(EliteAdvance eliteAdvance, bool enabledToBuy)
        {
            EliteAdvance = eliteAdvance;
            EnabledToBuy = enabledToBuy;
        }

        protected EliteAdvance EliteAdvance { get; }

        public bool AlreadyBought { get; }

        public bool EnabledToBuy { get; }

        public bool EnabledToChangeRating { get; }

        public int CurrentRating { get; }

        public int MinimumRating { get; }

        public int MaximumRating { get; }

        public IEliteAdvanceState CheckRequirements(IRequirementsDataSource requirementsDataSource)
        {
            if (EliteAdvance.CheckRequirements(requirementsDataSource) == false)
            {
                return ToUnavailableToBuyState();
            }

            return ToAvailableToBuyState();
        }

        public void HandleNewRating(int newRating)
        {
            throw new InvalidOperationException($"Elite Advance {EliteAdvance} isn't bought yet");
        }

        protected abstract IEliteAdvanceState ToAvailableToBuyState();

        protected abstract IEliteAdvanceState ToUnavailableToBuyState();
    }
}
