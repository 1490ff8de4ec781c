/*
 * Engine state used once at least one exclusive group has options. An item is kept if any filter
 * accepts it. The state counts active groups: each activation adds one.
 */
using GuiBaseClasses.logic.filtering.groups;

namespace GuiBaseClasses.logic.filtering.state;

public sealed class ActiveExclusiveFilterEngineState<FilterTarget> : IExclusiveFilterEngineState<FilterTarget>
{
    private readonly IReadOnlyCollection<IFilter<FilterTarget>> _filters;
    private readonly int _activeFiltersCount;

    public ActiveExclusiveFilterEngineState(IReadOnlyCollection<IFilter<FilterTarget>> filters, int activeFiltersCount)
    {
        _filters = filters;
        _activeFiltersCount = activeFiltersCount;
    }

    public IEnumerable<FilterTarget> ApplyFilters(IEnumerable<FilterTarget> dataToFilter)
        => dataToFilter.Where(d => _filters.Any(f => f.Check(d)));

    public IExclusiveFilterEngineState<FilterTarget> HandleFilterGroupBecameActive()
        => new ActiveExclusiveFilterEngineState<FilterTarget>(_filters, _activeFiltersCount + 1);

    /// <summary>
    /// Example: a count of 2 becomes 1 and the state stays active, while a count of 1 returns to
    /// the pass-through state.
    /// </summary>
    public IExclusiveFilterEngineState<FilterTarget> HandleFilterGroupBecameObvious() => _activeFiltersCount <= 1
        ? new ObviousExclusiveFilterEngineState<FilterTarget>(_filters)
        : new ActiveExclusiveFilterEngineState<FilterTarget>(_filters, _activeFiltersCount - 1);
}
