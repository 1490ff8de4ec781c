/*
 * Declares the bool-taking availability delegate and a notifier that forwards that flag.
 */
namespace WH40kCharacterManager.logic.characteristics.upgrade.events;

public delegate void HandleUpgradeAvailabilityUpdateRequested(bool upgradeAvailable);

public interface ICharacteristicUpgradeEventNotifier
{
    void NotifyUpgradeAvailabilityUpdateRequested(bool upgradeAvailable);
}
