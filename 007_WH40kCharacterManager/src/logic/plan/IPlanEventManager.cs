/*
 * Declares the sort and removal-request delegates, plus a manager that raises notifications to
 * sort plans or remove a given plan.
 */
using WH40kCharacterManager.data.plans;

namespace WH40kCharacterManager.logic.plan;

public delegate void HandlePlansSortRequest();
public delegate void HandlePlanRemovalRequest(IPlan planToRemove);

public interface IPlanEventManager
{
    void NotifyPlanSortRequested();
    void NotifyPlanRemovalRequested(IPlan planToRemove);
}
