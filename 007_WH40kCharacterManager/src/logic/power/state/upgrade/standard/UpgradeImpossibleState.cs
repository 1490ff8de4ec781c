/*
 * Standard-power state for an unowned power that fails its requirements or lacks XP. Entering it
 * raises RequirementsAreNotMet. A count change throws, so only a requirements update that passes
 * CheckRequirementsWithXp leads to UpgradePossibleState.
 */
using CharacterManagementData.data.dto.power;
using CharacterManagementData.logic;
using WH40kCharacterManager.logic.power.events;

namespace WH40kCharacterManager.logic.power.state.upgrade.standard;

internal sealed class UpgradeImpossibleState : IPowerUpgradeState
{
    private readonly ICharacterPowerWithRequirements _power;
    private readonly IPowerUpgradeEventNotifier _eventNotifier;

    public UpgradeImpossibleState(ICharacterPowerWithRequirements power, IPowerUpgradeEventNotifier eventPublisher)
    {
        _power = power;
        _eventNotifier = eventPublisher;
        _eventNotifier.NotifyRequirementsAreNotMet();
    }

    public IPowerUpgradeState HandlePowerHowManyChanged(int xpToSpend)
    {
        throw new InvalidOperationException($"Power {_power} can't be bought - it doesn't meet requirements");
    }

    public IPowerUpgradeState HandleRequirementsDataSourceUpdated(IRequirementsDataSource requirementsDataSource)
    {
        // If the combined check fails, this instance is kept and no further event is raised.
        return _power.CheckRequirementsWithXp(requirementsDataSource)
            ? new UpgradePossibleState(_power, _eventNotifier)
            : this;
    }

    public IPowerUpgradeState Initialize(IRequirementsDataSource requirementsDataSource,
        ICharacterPowerWithRequirements power)
    {
        throw new InvalidOperationException($"Upgrade state for power {_power} is already initalized");
    }
}
