/*
 * One hub implements every filter event interface, so a single instance can be given to each
 * publisher and subscriber under the role it needs. Each Notify, Request or Set method raises its
 * matching event synchronously on the caller's thread. When no handler is attached, the method
 * does nothing. ExclusiveFilterEngine listens to the two group-activity events raised here.
 */
using GuiBaseClasses.logic.filtering.groups;

namespace GuiBaseClasses.logic.filtering;

public sealed class AllFilterEventManager : IFilterGroupEventManager, ISetFilterGroupEventPublisher,
    IFilterGroupEventNotifier, IFilterChangeEventNotifier, IPanelWithFiltersEventManager, IFiltersEventManager,
    IFiltersEventNotifier, IFiltersPanelEventManager, IActiveFilterGroupEventPublisher
{
    public event HandleFilterChange? FilterChanged;
    public event HandleFiltersActivity? AllFiltersAreInactive;
    public event HandleFiltersActivity? SomeFiltersAreActive;
    public event HandleFiltersActivity? AllFiltersInGroupAreInactive;
    public event HandleFiltersActivity? SomeFiltersInGroupAreActive;
    public event ResetFilters? ResetFiltersRequested;
    public event SetFilters? SetFiltersRequested;

    public void NotifyAllFiltersAreInactive() => AllFiltersAreInactive?.Invoke();
    public void NotifyAllFiltersInGroupAreInactive() => AllFiltersInGroupAreInactive?.Invoke();
    public void NotifyFilterChange() => FilterChanged?.Invoke();

    public void NotifySomeFiltersAreActive() => SomeFiltersAreActive?.Invoke();

    public void NotifySomeFiltersInGroupAreActive() => SomeFiltersInGroupAreActive?.Invoke();

    public void RequestResetFilters() => ResetFiltersRequested?.Invoke();

    /// <summary>
    /// Passes resetValue unchanged to every SetFiltersRequested handler.
    /// </summary>
    public void SetFilters(bool resetValue) => SetFiltersRequested?.Invoke(resetValue);
}
