/*
 * Combines the event members that a filter group view model needs.
 */
using GuiBaseClasses.logic.filtering.groups;

namespace GuiBaseClasses.logic.filtering;

public interface IFilterGroupEventManager : IFilterChangeEventNotifier, ISetFilterGroupEventPublisher,
    IFilterGroupEventNotifier
{
}
