/*
 * Engine state that filters data and returns the next state when a group becomes active or
 * obvious.
 */
namespace GuiBaseClasses.logic.filtering.state;

public interface IExclusiveFilterEngineState<FilterTarget>
{
    IEnumerable<FilterTarget> ApplyFilters(IEnumerable<FilterTarget> dataToFilter);
    IExclusiveFilterEngineState<FilterTarget> HandleFilterGroupBecameActive();
    IExclusiveFilterEngineState<FilterTarget> HandleFilterGroupBecameObvious();
}
