/*
 * What a filtered panel uses: filter change and activity events, plus a reset request.
 */
namespace GuiBaseClasses.logic.filtering;

public interface IPanelWithFiltersEventManager : IFilterChangeEventNotifier
{
    event HandleFilterChange? FilterChanged;
    event HandleFiltersActivity? AllFiltersAreInactive;
    event HandleFiltersActivity? SomeFiltersAreActive;
    void RequestResetFilters();
}
