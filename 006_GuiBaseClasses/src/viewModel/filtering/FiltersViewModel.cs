/*
 * Wraps a filter engine and turns per-group activity events into whole-filter activity events by
 * counting active groups. It also answers reset requests by asking the event manager to set the
 * filters to its reset value. It subscribes in the constructor and unsubscribes in Dispose.
 */
using GuiBaseClasses.logic.filtering;

namespace GuiBaseClasses.viewModel.filtering;

public sealed class FiltersViewModel<FilterTarget> : IDisposable
{
    private readonly IFilterEngine<FilterTarget> _engine;
    private readonly IFiltersEventManager _eventManager;
    private readonly bool _resetValue;
    /// <summary>
    /// The number of groups with some active filter. The first group to become active and the last
    /// to become inactive raise the whole-filter events.
    /// </summary>
    private int _activeGroupsCount;

    /// <param name="resetValue">the check state every filter box gets when the filters are reset</param>
    public FiltersViewModel(IFilterEngine<FilterTarget> engine, IFiltersEventManager eventManager, bool resetValue)
    {
        _engine = engine;
        _eventManager = eventManager;
        _resetValue = resetValue;
        _eventManager.ResetFiltersRequested += HandleResetFiltersRequested;
        _eventManager.SomeFiltersInGroupAreActive += HandleSomeFiltersInGroupAreActive;
        _eventManager.AllFiltersInGroupAreInactive += HandleAllFiltersInGroupAreInactive;
    }

    public IEnumerable<FilterTarget> ApplyFilters(IEnumerable<FilterTarget> dataToFilter)
        => _engine.ApplyFilters(dataToFilter);

    private void HandleResetFiltersRequested() => _eventManager.SetFilters(_resetValue);

    private void HandleSomeFiltersInGroupAreActive()
    {
        // Post-increment tests the old value: going from 0 to 1 notifies, but going from 1 to 2
        // does not.
        if (_activeGroupsCount++ == 0)
        {
            _eventManager.NotifySomeFiltersAreActive();
        }
    }

    private void HandleAllFiltersInGroupAreInactive()
    {
        // Pre-decrement tests the new value, so going from 1 to 0 notifies. The count stays right
        // only while each group's active and inactive events alternate.
        if (--_activeGroupsCount == 0)
        {
            _eventManager.NotifyAllFiltersAreInactive();
        }
    }

    public void Dispose()
    {
        _eventManager.ResetFiltersRequested -= HandleResetFiltersRequested;
        _eventManager.SomeFiltersInGroupAreActive -= HandleSomeFiltersInGroupAreActive;
        _eventManager.AllFiltersInGroupAreInactive -= HandleAllFiltersInGroupAreInactive;
    }
}
