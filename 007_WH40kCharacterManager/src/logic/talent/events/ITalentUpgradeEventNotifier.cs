/*
 * Notifier side for the four talent requirement states.
 */
namespace WH40kCharacterManager.logic.talent.events;

public interface ITalentUpgradeEventNotifier
{
    void NotifyRequirementsAreMet();
    void NotifyRequirementsAreNotMet();
    void NotifyNoMoreUpgradesAvailable();
    void NotifyTalentCannotBeUnbought();
}
