/*
 * Relays plan added and removed events from the plan manager, and sort and removal requests from
 * the plan event manager, to the plans tab. It sorts plans with one comparer, picked by index from
 * the list it was given. The constructor subscribes to four events and Dispose removes the same
 * four handlers, so the two must change together.
 */
using WH40kCharacterManager.data.plans;
using WH40kCharacterManager.logic.plan;

namespace WH40kCharacterManager.viewModel.plans;

/// <summary>The plans tab: the plan manager's plans in the chosen order; told when plans come and go,
/// and removes a plan when its row asks (the plan itself decides whether it may go).</summary>
public sealed class PlanViewModel : IDisposable
{
    private readonly IPlanManager _planManager;
    private readonly IReadOnlyList<IComparer<IPlan>> _sortComparers;
    private readonly PlanEventManager _planEventManager;
    private IComparer<IPlan> _sorter;

    public event HandlePlanAdded? PlanAdded;
    public event HandlePlanRemoved? PlanRemoved;
    public event HandlePlansSortRequest? SortRequested;

    public PlanViewModel(IPlanManager planManager, IReadOnlyList<IComparer<IPlan>> sortComparers, int initialSorterIndex,
        PlanEventManager planEventManager)
    {
        _planManager = planManager;
        _sortComparers = sortComparers;
        // No check is made here, so an index outside the comparer list fails for the usual list
        // types.
        _sorter = sortComparers[initialSorterIndex];
        _planEventManager = planEventManager;

        _planManager.OnPlanAdded += HandlePlanAdded;
        _planManager.OnPlanRemoved += HandlePlanRemoved;
        _planEventManager.PlanSortRequested += HandlePlanSortRequested;
        _planEventManager.PlanRemovalRequested += HandlePlanRemovalRequested;
    }

    /// <summary>
    /// Read from the manager on each access, in the manager's order; Sort gives the order to
    /// display.
    /// </summary>
    public IReadOnlyCollection<IPlan> Plans => _planManager.Plans;

    /// <summary>
    /// Returns a new list and leaves the input alone. OrderBy is a stable sort, so plans the
    /// comparer treats as equal keep their input order.
    /// </summary>
    public IReadOnlyList<IPlan> Sort(IEnumerable<IPlan> plans) => plans.OrderBy(plan => plan, _sorter).ToList();

    /// <summary>
    /// Affects only later sorts; nothing is re-sorted or raised here.
    /// </summary>
    public void SetSorter(int sorterIndex) => _sorter = _sortComparers[sorterIndex];

    public void Dispose()
    {
        _planManager.OnPlanAdded -= HandlePlanAdded;
        _planManager.OnPlanRemoved -= HandlePlanRemoved;
        _planEventManager.PlanSortRequested -= HandlePlanSortRequested;
        _planEventManager.PlanRemovalRequested -= HandlePlanRemovalRequested;
    }

    private void HandlePlanAdded(IPlan addedPlan) => PlanAdded?.Invoke(addedPlan);

    private void HandlePlanRemoved(IPlan removedPlan) => PlanRemoved?.Invoke(removedPlan);

    private void HandlePlanSortRequested() => SortRequested?.Invoke();

    /// <summary>
    /// Static because the plan removes itself; the event only says which plan.
    /// </summary>
    private static void HandlePlanRemovalRequested(IPlan planToRemove) => planToRemove.TryToRemove();
}
