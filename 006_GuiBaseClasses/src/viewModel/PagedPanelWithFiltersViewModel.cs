/*
 * View model of a filtered, sortable panel. It pulls elements from a data source, passes them
 * through the filters view model, and orders them with the chosen comparer. Its three filter
 * events are forwarded to the event manager, so subscribers attach there directly. Disposing it
 * disposes the filters view model, which removes that model's event subscriptions.
 */
using GuiBaseClasses.logic.filtering;
using GuiBaseClasses.viewModel.filtering;

namespace GuiBaseClasses.viewModel;

public sealed class PagedPanelWithFiltersViewModel<FilterTarget> : IDisposable
{
    private readonly IDataToFilterSource<FilterTarget> _dataSource;
    private readonly FiltersViewModel<FilterTarget> _filtersViewModel;
    private readonly IPanelWithFiltersEventManager _eventManager;
    private readonly IReadOnlyList<IComparer<FilterTarget>> _sortComparers;
    private IComparer<FilterTarget> _sorter;

    public PagedPanelWithFiltersViewModel(IDataToFilterSource<FilterTarget> dataSource,
        FiltersViewModel<FilterTarget> filtersViewModel, IPanelWithFiltersEventManager eventManager,
        IReadOnlyList<IComparer<FilterTarget>> sortComparers, int initialSorterIndex)
    {
        _dataSource = dataSource;
        _filtersViewModel = filtersViewModel;
        _eventManager = eventManager;
        _sortComparers = sortComparers;
        // initialSorterIndex must be a valid index into sortComparers, or the constructor throws.
        _sorter = sortComparers[initialSorterIndex];
    }

    public event HandleFilterChange? FilterChanged
    {
        add => _eventManager.FilterChanged += value;
        remove => _eventManager.FilterChanged -= value;
    }

    public event HandleFiltersActivity? AllFiltersAreInactive
    {
        add => _eventManager.AllFiltersAreInactive += value;
        remove => _eventManager.AllFiltersAreInactive -= value;
    }

    public event HandleFiltersActivity? SomeFiltersAreActive
    {
        add => _eventManager.SomeFiltersAreActive += value;
        remove => _eventManager.SomeFiltersAreActive -= value;
    }

    public IEnumerable<FilterTarget> DataToShow => _dataSource.GetDataToFilter();

    /// <summary>
    /// Only stores the comparer, whose index must be valid. The new order shows on the next
    /// GetFilteredAndSortedData call.
    /// </summary>
    public void SetSorter(int sorterIndex) => _sorter = _sortComparers[sorterIndex];

    /// <summary>
    /// Filters first, then sorts the survivors. OrderBy is stable, so equal elements keep their
    /// source order, and ToList runs the query once.
    /// </summary>
    public IReadOnlyList<FilterTarget> GetFilteredAndSortedData()
        => _filtersViewModel.ApplyFilters(DataToShow).OrderBy(d => d, _sorter).ToList();

    /// <summary>
    /// The reset is requested before the change is announced, so the change notice follows the
    /// reset.
    /// </summary>
    public void ResetFilters()
    {
        _eventManager.RequestResetFilters();
        _eventManager.NotifyFilterChange();
    }

    public void Dispose() => _filtersViewModel.Dispose();
}
