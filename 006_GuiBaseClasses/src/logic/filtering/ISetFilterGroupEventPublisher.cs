/*
 * Publishes requests carrying the check state that filter groups should apply.
 */
namespace GuiBaseClasses.logic.filtering;

public interface ISetFilterGroupEventPublisher
{
    event SetFilters? SetFiltersRequested;
}
