/*
 * Standard-power state for a power that is owned and free to be removed. Entering it raises
 * NoMoreUpgradesAvailable. A count change moves to standard UpgradePossibleState, and a
 * requirements update moves to UpgradeImpossibleState when requirements fail.
 */
using CharacterManagementData.data.dto.power;
using CharacterManagementData.logic;
using WH40kCharacterManager.logic.power.events;

namespace WH40kCharacterManager.logic.power.state.upgrade.standard;

public sealed class UpgradeCanBeUnboughtState : IPowerUpgradeState
{
    private readonly ICharacterPowerWithRequirements _power;
    private readonly IPowerUpgradeEventNotifier _eventNotifier;

    public UpgradeCanBeUnboughtState(ICharacterPowerWithRequirements power,
        IPowerUpgradeEventNotifier eventPublisher)
    {
        _power = power;
        _eventNotifier = eventPublisher;
        _eventNotifier.NotifyNoMoreUpgradesAvailable();
    }

    /// <summary>
    /// The count change itself is the transition; nothing is checked before moving.
    /// </summary>
    public IPowerUpgradeState HandlePowerHowManyChanged(int xpToSpend)
    {
        return new UpgradePossibleState(_power, _eventNotifier);
    }

    public IPowerUpgradeState HandleRequirementsDataSourceUpdated(IRequirementsDataSource requirementsDataSource)
    {
        // XP is not looked at here, only requirements; while they hold the state stays.
        return !_power.CheckRequirements(requirementsDataSource)
            ? new UpgradeImpossibleState(_power, _eventNotifier)
            : this;
    }

    public IPowerUpgradeState Initialize(IRequirementsDataSource requirementsDataSource,
        ICharacterPowerWithRequirements power)
    {
        throw new InvalidOperationException($"Upgrade state for power {_power} is already initalized");
    }
}
