/*
 * Standard-power state for an unowned power that can be bought. Entering it raises
 * RequirementsAreMet. A count change moves to UpgradeCanBeUnboughtState without rechecking, and a
 * requirements update falls back to UpgradeImpossibleState when CheckRequirementsWithXp fails.
 */
using CharacterManagementData.data.dto.power;
using CharacterManagementData.logic;
using WH40kCharacterManager.logic.power.events;

namespace WH40kCharacterManager.logic.power.state.upgrade.standard;

public sealed class UpgradePossibleState : IPowerUpgradeState
{
    private readonly ICharacterPowerWithRequirements _power;
    private readonly IPowerUpgradeEventNotifier _eventNotifier;

    public UpgradePossibleState(ICharacterPowerWithRequirements power,
        IPowerUpgradeEventNotifier eventPublisher)
    {
        _power = power;
        _eventNotifier = eventPublisher;
        _eventNotifier.NotifyRequirementsAreMet();
    }

    public IPowerUpgradeState HandlePowerHowManyChanged(int xpToSpend)
    {
        return new UpgradeCanBeUnboughtState(_power, _eventNotifier);
    }

    public IPowerUpgradeState HandleRequirementsDataSourceUpdated(IRequirementsDataSource requirementsDataSource)
    {
        // A passing check keeps this instance, so RequirementsAreMet is not raised again, unlike
        // the multiple-purchase version.
        return !_power.CheckRequirementsWithXp(requirementsDataSource)
            ? new UpgradeImpossibleState(_power, _eventNotifier)
            : this;
    }

    public IPowerUpgradeState Initialize(IRequirementsDataSource requirementsDataSource,
        ICharacterPowerWithRequirements power)
    {
        throw new InvalidOperationException($"Upgrade state for power {_power} is already initalized");
    }
}
