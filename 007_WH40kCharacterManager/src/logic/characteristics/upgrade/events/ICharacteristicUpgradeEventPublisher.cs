/*
 * Exposes the availability-update event, typed by the delegate declared in this namespace.
 */
namespace WH40kCharacterManager.logic.characteristics.upgrade.events;

public interface ICharacteristicUpgradeEventPublisher
{
    event HandleUpgradeAvailabilityUpdateRequested UpgradeAvailabilityUpdateRequested;
}
