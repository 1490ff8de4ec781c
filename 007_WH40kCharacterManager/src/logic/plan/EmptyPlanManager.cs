/*
 * A do-nothing plan manager: its plan collection is empty and adding or removing a plan changes
 * nothing. ShowPlansTab is never assigned, so it stays false.
 */
using WH40kCharacterManager.data.plans;

namespace WH40kCharacterManager.logic.plan;

public sealed class EmptyPlanManager : IPlanManager
{
    public IReadOnlyCollection<IPlan> Plans { get; } = [];

    public bool ShowPlansTab { get; }

    public event HandlePlanAdded? OnPlanAdded;
    public event HandlePlanRemoved? OnPlanRemoved;

    public void AddPlan(IPlan plan)
    {
        return;
    }

    public void Clear()
    {
        // Only the removal handlers are detached here.
        OnPlanRemoved = null;
    }

    public void RemovePlan(IPlan plan)
    {
        return;
    }
}
