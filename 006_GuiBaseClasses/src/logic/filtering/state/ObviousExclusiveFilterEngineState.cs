/*
 * Engine state used while no exclusive group has options. ApplyFilters returns the input sequence
 * itself, without filtering it. The first group activation starts an active state with a count of
 * 1. A further deactivation report throws InvalidOperationException.
 */
using GuiBaseClasses.logic.filtering.groups;

namespace GuiBaseClasses.logic.filtering.state;

public sealed class ObviousExclusiveFilterEngineState<FilterTarget> : IExclusiveFilterEngineState<FilterTarget>
{
    private readonly IReadOnlyCollection<IFilter<FilterTarget>> _filters;

    public ObviousExclusiveFilterEngineState(IReadOnlyCollection<IFilter<FilterTarget>> filters)
    {
        _filters = filters;
    }

    public IEnumerable<FilterTarget> ApplyFilters(IEnumerable<FilterTarget> dataToFilter) => dataToFilter;

    public IExclusiveFilterEngineState<FilterTarget> HandleFilterGroupBecameActive()
        => new ActiveExclusiveFilterEngineState<FilterTarget>(_filters, 1);

    public IExclusiveFilterEngineState<FilterTarget> HandleFilterGroupBecameObvious()
        => throw new InvalidOperationException("All filter groups are already obvious");
}
