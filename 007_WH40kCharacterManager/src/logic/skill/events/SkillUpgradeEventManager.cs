/*
 * Relays each upgrade-availability flag to the subscribers of UpgradeAvailabilityUpdateRequested,
 * and a notification with no subscribers does nothing.
 */
namespace WH40kCharacterManager.logic.skill.events;

public sealed class SkillUpgradeEventManager : ISkillUpgradeEventPublisher, ISkillUpgradeEventNotifier
{
    public event HandleUpgradeAvailabilityUpdateRequested? UpgradeAvailabilityUpdateRequested;

    public void NotifyUpgradeAvailabilityUpdateRequested(bool upgradeAvailable)
    {
        UpgradeAvailabilityUpdateRequested?.Invoke(upgradeAvailable);
    }
}
