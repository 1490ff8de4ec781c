/*
 * Holds a fixed count of a characteristic's upgrades and, when asked, tells the upgrade event
 * notifier whether the next upgrade can be bought. A change in the count produces a new state
 * object instead of changing this one.
 */
using CharacterManagementData.logic;
using WH40kCharacterManager.logic.characteristics.upgrade.events;

namespace WH40kCharacterManager.logic.characteristics.upgrade;

/// <summary>The next upgrade of a characteristic is available while there is one left and the XP to spend covers it.</summary>
public sealed class CharacteristicUpgradeState : ICharacteristicUpgradeState
{
    private readonly ICharacteristicUpgradeEventNotifier _eventNotifier;
    private readonly IReadOnlyList<int> _xpCosts;
    private readonly int _maximumUpgrades;
    private readonly int _howManyUpgrades;

    public CharacteristicUpgradeState(ICharacteristicUpgradeEventNotifier eventNotifier, IReadOnlyList<int> xpCosts,
        int maximumUpgrades, int howManyUpgrades)
    {
        _eventNotifier = eventNotifier;
        _xpCosts = xpCosts;
        _maximumUpgrades = maximumUpgrades;
        _howManyUpgrades = howManyUpgrades;
    }

    public void CheckUpgradeAvailability(IRequirementsDataSource requirementsDataSource)
        => _eventNotifier.NotifyUpgradeAvailabilityUpdateRequested(_howManyUpgrades < _maximumUpgrades
            && requirementsDataSource.Character.XpToSpend >= _xpCosts[_howManyUpgrades]);

    public ICharacteristicUpgradeState HandleHowManyUpgradesChanged(int howManyUpgrades)
        => new CharacteristicUpgradeState(_eventNotifier, _xpCosts, _maximumUpgrades, howManyUpgrades);
}
