/*
 * Skill-side availability delegate taking a bool, and a notifier that forwards that flag.
 */
using WH40kCharacterManager.data.dto.skill;

namespace WH40kCharacterManager.logic.skill.events;

public delegate void HandleUpgradeAvailabilityUpdateRequested(bool upgradeAvailable);

public interface ISkillUpgradeEventNotifier
{
    void NotifyUpgradeAvailabilityUpdateRequested(bool upgradeAvailable);
}
