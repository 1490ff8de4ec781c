/*
 * Relays plan requests: each Notify method raises its matching event and does nothing when no
 * handler is attached.
 */
using WH40kCharacterManager.data.plans;

namespace WH40kCharacterManager.logic.plan;

public sealed class PlanEventManager : IPlanEventManager
{
    public event HandlePlansSortRequest? PlanSortRequested;
    public event HandlePlanRemovalRequest? PlanRemovalRequested;

    public void NotifyPlanSortRequested()
    {
        PlanSortRequested?.Invoke();
    }

    public void NotifyPlanRemovalRequested(IPlan planToRemove)
    {
        PlanRemovalRequested?.Invoke(planToRemove);
    }

    /// <summary>
    /// Detaches every handler of both events, so later notifications reach nobody until handlers
    /// subscribe again.
    /// </summary>
    public void ClearSubscribers()
    {
        PlanSortRequested = null;
        PlanRemovalRequested = null;
    }
}
