/*
 * A filter whose accepted options change over time, held in a replaceable state that starts with
 * no options. Adding or removing an option replaces the state with the one the current state
 * returns. Check delegates to the state, so while there are no options no target passes.
 */
using GuiBaseClasses.logic.filtering.groups.exclusive.state;

namespace GuiBaseClasses.logic.filtering.groups.exclusive;

public sealed class ExclusiveFilterGroup<FilterTarget> : IFilter<FilterTarget>
{
    private IExclusiveFilterGroupState<FilterTarget> _state;

    public ExclusiveFilterGroup(CheckExclusiveFilter<FilterTarget> filterCheck, IFilterGroupEventNotifier eventNotifier)
    {
        _state = new ObviousExclusiveFilterGroupState<FilterTarget>(filterCheck, eventNotifier);
    }

    public bool Check(FilterTarget target) => _state.Check(target);

    public void HandleOptionAdded(string option) => _state = _state.HandleFilterOptionAdded(option);

    public void HandleOptionRemoved(string option) => _state = _state.HandleFilterOptionRemoved(option);
}
