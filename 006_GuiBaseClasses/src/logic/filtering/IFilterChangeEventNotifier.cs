/*
 * Lets a component report that some filter changed, so listeners can refresh.
 */
namespace GuiBaseClasses.logic.filtering;

public interface IFilterChangeEventNotifier
{
    void NotifyFilterChange();
}
