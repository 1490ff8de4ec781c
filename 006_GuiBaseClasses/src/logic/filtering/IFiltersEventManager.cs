/*
 * Joins the group, panel, notifier and group-activity event interfaces into one shared manager.
 */
using GuiBaseClasses.logic.filtering.groups;

namespace GuiBaseClasses.logic.filtering;

public interface IFiltersEventManager : IFilterGroupEventManager, IFiltersPanelEventManager, IFiltersEventNotifier,
    IActiveFilterGroupEventPublisher
{
}
