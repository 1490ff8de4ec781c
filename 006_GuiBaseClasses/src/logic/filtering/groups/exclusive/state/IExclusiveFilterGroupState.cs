/*
 * Exclusive group state: it filters targets, and each option change returns the state to use next.
 */
namespace GuiBaseClasses.logic.filtering.groups.exclusive.state;

public interface IExclusiveFilterGroupState<FilterTarget> : IFilter<FilterTarget>
{
    IExclusiveFilterGroupState<FilterTarget> HandleFilterOptionAdded(string option);
    IExclusiveFilterGroupState<FilterTarget> HandleFilterOptionRemoved(string option);
}
