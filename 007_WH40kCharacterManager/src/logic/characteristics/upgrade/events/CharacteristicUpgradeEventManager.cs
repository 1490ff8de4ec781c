/*
 * Relays requests to refresh whether an upgrade is available: the notify call raises the event
 * with the flag to every subscriber and does nothing when there are none.
 */
namespace WH40kCharacterManager.logic.characteristics.upgrade.events;

public sealed class CharacteristicUpgradeEventManager : ICharacteristicUpgradeEventNotifier, ICharacteristicUpgradeEventPublisher
{
    public event HandleUpgradeAvailabilityUpdateRequested? UpgradeAvailabilityUpdateRequested;

    public void NotifyUpgradeAvailabilityUpdateRequested(bool upgradeAvailable)
        => UpgradeAvailabilityUpdateRequested?.Invoke(upgradeAvailable);
}
