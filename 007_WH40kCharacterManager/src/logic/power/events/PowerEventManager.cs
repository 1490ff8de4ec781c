/*
 * Acts as both notifier and publisher for power events. Upgrade states call its Notify methods,
 * and each method raises one parameterless event for listeners, skipping the call when no handler
 * is attached.
 */
namespace WH40kCharacterManager.logic.power.events;

public sealed class PowerEventManager : IPowerUpgradeEventNotifier, IPowerEventPublisher
{
    public event HandlePowerRequirementsStateChange? PowerRequirementsAreMet;
    public event HandlePowerRequirementsStateChange? PowerRequirementsAreNotMet;
    public event HandlePowerRequirementsStateChange? PowerCannotBeBoughtMore;
    public event HandlePowerRequirementsStateChange? PowerCannotBeUnbought;
    /// <summary>
    /// Raised only by NotifyPlanNoLongerRelevant; the other four events share one handler type.
    /// </summary>
    public event HandlePlanNoLongerRelevant? PlanNoLongerRelevant;

    public void NotifyNoMoreUpgradesAvailable()
    {
        PowerCannotBeBoughtMore?.Invoke();
    }

    public void NotifyPlanNoLongerRelevant()
    {
        PlanNoLongerRelevant?.Invoke();
    }

    public void NotifyPowerCannotBeUnbought()
    {
        PowerCannotBeUnbought?.Invoke();
    }

    public void NotifyRequirementsAreMet()
    {
        PowerRequirementsAreMet?.Invoke();
    }

    public void NotifyRequirementsAreNotMet()
    {
        PowerRequirementsAreNotMet?.Invoke();
    }
}
