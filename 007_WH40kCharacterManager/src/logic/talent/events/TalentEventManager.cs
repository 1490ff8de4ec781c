/*
 * Publishes four talent events that take no arguments: requirements met, requirements not met, no
 * further purchase possible, and cannot be unbought. Each Notify method raises exactly one of
 * these events and does nothing when that event has no subscribers.
 */
namespace WH40kCharacterManager.logic.talent.events;

public sealed class TalentEventManager : ITalentUpgradeEventNotifier, ITalentEventPublisher
{
    public event HandleTalentRequirementsStateChange? TalentRequirementsAreMet;
    public event HandleTalentRequirementsStateChange? TalentRequirementsAreNotMet;
    public event HandleTalentRequirementsStateChange? TalentCannotBeBoughtMore;
    public event HandleTalentRequirementsStateChange? TalentCannotBeUnbought;

    /// <summary>
    /// This method raises TalentCannotBeBoughtMore, so subscribers must listen to that event to
    /// receive this notice.
    /// </summary>
    public void NotifyNoMoreUpgradesAvailable()
    {
        TalentCannotBeBoughtMore?.Invoke();
    }

    public void NotifyTalentCannotBeUnbought()
    {
        TalentCannotBeUnbought?.Invoke();
    }

    public void NotifyRequirementsAreMet()
    {
        TalentRequirementsAreMet?.Invoke();
    }

    public void NotifyRequirementsAreNotMet()
    {
        TalentRequirementsAreNotMet?.Invoke();
    }
}
