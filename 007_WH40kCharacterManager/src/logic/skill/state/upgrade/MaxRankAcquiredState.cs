/*
 * Upgrade state for a skill at its top rank, which sends no availability notice. It keeps the
 * notifier and the XP cost table so that a later rank change can rebuild UpgradePossibleState.
 */
using CharacterManagementData.data.dto;
using CharacterManagementData.logic;
using CharacterManagementData.logic.common;
using WH40kCharacterManager.logic.skill.events;
using System.Collections.Generic;

namespace WH40kCharacterManager.logic.skill.state.upgrade;

public sealed class MaxRankAcquiredState : ISkillUpgradeState
{
    private readonly ISkillUpgradeEventNotifier _eventNotifier;
    private readonly IReadOnlyList<int> _xpCosts;

    public MaxRankAcquiredState(ISkillUpgradeEventNotifier eventNotifier, IReadOnlyList<int> xpCosts)
    {
        _eventNotifier = eventNotifier;
        _xpCosts = xpCosts;
    }

    /// <summary>
    /// Any new rank, including a lower one, goes back to UpgradePossibleState, which switches back
    /// here once the rank reaches 4.
    /// </summary>
    public ISkillUpgradeState HandleSkillRankChanged(int rank)
    {
        return new UpgradePossibleState(_eventNotifier, rank, _xpCosts);
    }

    public void CheckUpgradeAvailability(IRequirementsDataSource requirementsDataSource)
    {
        // Do nothing
    }
}
