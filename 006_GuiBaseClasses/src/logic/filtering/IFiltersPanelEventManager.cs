/*
 * Publishes reset requests; SetFilters passes on the check state a reset applies.
 */
namespace GuiBaseClasses.logic.filtering;

public interface IFiltersPanelEventManager
{
    event ResetFilters? ResetFiltersRequested;
    void SetFilters(bool resetValue);
}
