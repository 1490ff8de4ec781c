/*
 * Base for states of an elite advance the character already owns. AlreadyBought is set to true,
 * and EnabledToBuy is never assigned, so it stays false. CurrentRating reads the live Rating of
 * the shared advance data, so a rating change shows up without a new state.
 */
using CharacterData.data.dto;
using CharacterManagementData.logic;

namespace WH40kCharacterManager.logic.elite.state
{
    public abstract class EliteAdvanceBoughtState : IEliteAdvanceState
    {
        protected EliteAdvanceBoughtState(EliteAdvanceData advanceData)
        {
            AdvanceData = advanceData;
            AlreadyBought = true;
        }

        protected EliteAdvanceData AdvanceData { get; }

        public bool AlreadyBought { get; }

        public bool EnabledToBuy { get; }

        public int CurrentRating => AdvanceData.Rating;

        public abstract bool EnabledToChangeRating { get; }

        public abstract int MinimumRating { get; }

        public abstract int MaximumRating { get; }

        public abstract IEliteAdvanceState CheckRequirements(IRequirementsDataSource requirementsDataSource);

        public abstract void HandleNewRating(int newRating);
    }
}
