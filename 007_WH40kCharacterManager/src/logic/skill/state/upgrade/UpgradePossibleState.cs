/*
 * Upgrade state for a skill whose next rank can still be bought. It decides availability by
 * comparing the character's spendable XP with the cost of the next rank, and it publishes the
 * result through the notifier.
 */
using CharacterManagementData.logic;
using WH40kCharacterManager.logic.skill.events;
using System.Collections.Generic;

namespace WH40kCharacterManager.logic.skill.state.upgrade
{
    public sealed class UpgradePossibleState : ISkillUpgradeState
    {
        private readonly ISkillUpgradeEventNotifier _eventNotifier;
        private readonly int _rank;
        private readonly IReadOnlyList<int> _xpCosts;

        public UpgradePossibleState(ISkillUpgradeEventNotifier eventNotifier, int rank, IReadOnlyList<int> xpCosts)
        {
            _eventNotifier = eventNotifier;
            _rank = rank;
            _xpCosts = xpCosts;
        }

        public ISkillUpgradeState HandleSkillRankChanged(int rank)
        {
            // Rank 4 is treated as the cap and switches to MaxRankAcquiredState, while any other
            // rank keeps this state with the new rank.
            ISkillUpgradeState state = rank == 4
                ? new MaxRankAcquiredState(_eventNotifier, _xpCosts)
                : new UpgradePossibleState(_eventNotifier, rank, _xpCosts);

            return state;
        }

        public void CheckUpgradeAvailability(IRequirementsDataSource requirementsDataSource)
        {
            // _xpCosts[_rank] is the price of the next rank, so at rank 1 this reads index 1, the
            // rank-2 cost. The flag is true when XpToSpend equals or exceeds that cost.
            int xpCost = _xpCosts[_rank];

            _eventNotifier.NotifyUpgradeAvailabilityUpdateRequested(
                requirementsDataSource.Character.XpToSpend >= xpCost);
        }
    }
}
