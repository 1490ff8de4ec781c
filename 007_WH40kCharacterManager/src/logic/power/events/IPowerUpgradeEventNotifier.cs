/*
 * Notifier side for the power states: requirements met or not met, no more upgrades, and not
 * unbuyable.
 */
namespace WH40kCharacterManager.logic.power.events;

public interface IPowerUpgradeEventNotifier
{
    void NotifyRequirementsAreMet();
    void NotifyRequirementsAreNotMet();
    void NotifyNoMoreUpgradesAvailable();
    void NotifyPowerCannotBeUnbought();
}
