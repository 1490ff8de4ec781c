/*
 * Plan manager holding a read-only plan collection and a flag for showing the plans tab, with add,
 * remove and clear operations and events for added and removed plans.
 */
using WH40kCharacterManager.data.plans;

namespace WH40kCharacterManager.logic.plan;

public delegate void HandlePlanAdded(IPlan addedPlan);

public interface IPlanManager
{
    bool ShowPlansTab { get; }
    IReadOnlyCollection<IPlan> Plans { get; }
    event HandlePlanAdded OnPlanAdded;
    event HandlePlanRemoved OnPlanRemoved;
    void AddPlan(IPlan plan);
    void RemovePlan(IPlan plan);
    void Clear();
}
