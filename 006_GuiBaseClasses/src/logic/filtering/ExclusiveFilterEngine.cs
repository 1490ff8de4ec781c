/*
 * Filters data through a replaceable state that starts as pass-through. The constructor subscribes
 * to the publisher's group-inactive and group-active events. Each handler replaces _state with the
 * state that the current state returns. ApplyFilters only delegates, so its result depends on the
 * activity events that have arrived so far.
 */
using GuiBaseClasses.logic.filtering.groups;
using GuiBaseClasses.logic.filtering.state;

namespace GuiBaseClasses.logic.filtering;

public sealed class ExclusiveFilterEngine<FilterTarget> : IFilterEngine<FilterTarget>
{
    private readonly IActiveFilterGroupEventPublisher _eventPublisher;

    /// <summary>
    /// A new state object replaces this field on each transition, and the old state is not changed.
    /// </summary>
    private IExclusiveFilterEngineState<FilterTarget> _state;

    public ExclusiveFilterEngine(IReadOnlyCollection<IFilter<FilterTarget>> filters,
        IActiveFilterGroupEventPublisher eventPublisher)
    {
        _state = new ObviousExclusiveFilterEngineState<FilterTarget>(filters);
        _eventPublisher = eventPublisher;
        _eventPublisher.AllFiltersInGroupAreInactive += HandleAllFiltersInGroupAreInactive;
        _eventPublisher.SomeFiltersInGroupAreActive += HandleSomeFiltersInGroupAreActive;
    }

    public IEnumerable<FilterTarget> ApplyFilters(IEnumerable<FilterTarget> dataToFilter)
        => _state.ApplyFilters(dataToFilter);

    /// <summary>
    /// If a group reports inactive while the state is still pass-through, that state throws
    /// InvalidOperationException.
    /// </summary>
    private void HandleAllFiltersInGroupAreInactive()
        => _state = _state.HandleFilterGroupBecameObvious();

    private void HandleSomeFiltersInGroupAreActive()
        => _state = _state.HandleFilterGroupBecameActive();
}
