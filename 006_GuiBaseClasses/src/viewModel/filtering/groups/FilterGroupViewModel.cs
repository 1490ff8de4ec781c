/*
 * Relays the event manager's set-filters requests to its own subscribers and passes filter-change
 * notices back to the manager. Dispose detaches it from the manager.
 */
using GuiBaseClasses.logic.filtering;

namespace GuiBaseClasses.viewModel.filtering.groups;

public class FilterGroupViewModel<FilterTarget> : IDisposable
{
    private readonly IFilterGroupEventManager _eventManager;

    public event SetFilters? SetFiltersRequested;

    public FilterGroupViewModel(IFilterGroupEventManager eventManager)
    {
        _eventManager = eventManager;
        _eventManager.SetFiltersRequested += HandleSetFiltersRequested;
    }

    public void NotifyFilterChange() => _eventManager.NotifyFilterChange();

    /// <summary>
    /// With no subscribers, the request is dropped.
    /// </summary>
    private void HandleSetFiltersRequested(bool value) => SetFiltersRequested?.Invoke(value);

    public void Dispose() => _eventManager.SetFiltersRequested -= HandleSetFiltersRequested;
}
