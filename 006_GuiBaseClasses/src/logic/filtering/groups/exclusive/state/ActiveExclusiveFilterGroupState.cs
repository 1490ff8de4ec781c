/*
 * Exclusive group state with at least one selected option. The immutable option list is passed
 * with each target to the check delegate. Adding or removing an option builds a new state with the
 * changed list, and the current state is left unchanged.
 */
using System.Collections.Immutable;
using GuiBaseClasses.logic.filtering.groups;

namespace GuiBaseClasses.logic.filtering.groups.exclusive.state;

public sealed class ActiveExclusiveFilterGroupState<FilterTarget> : IExclusiveFilterGroupState<FilterTarget>
{
    private readonly CheckExclusiveFilter<FilterTarget> _filter;
    private readonly ImmutableList<string> _options;
    private readonly IFilterGroupEventNotifier _eventNotifier;

    public ActiveExclusiveFilterGroupState(CheckExclusiveFilter<FilterTarget> filter, ImmutableList<string> options,
        IFilterGroupEventNotifier eventNotifier)
    {
        _filter = filter;
        _options = options;
        _eventNotifier = eventNotifier;
    }

    public bool Check(FilterTarget target) => _filter(target, _options);

    public IExclusiveFilterGroupState<FilterTarget> HandleFilterOptionAdded(string option)
        => new ActiveExclusiveFilterGroupState<FilterTarget>(_filter, _options.Add(option), _eventNotifier);

    public IExclusiveFilterGroupState<FilterTarget> HandleFilterOptionRemoved(string option)
    {
        // A count above 1 leaves an active state after removal; e.g. 2 options minus one gives an
        // active state with 1. Removing a string that is not in the list keeps the same list. With
        // exactly one option, the group goes back to empty whatever string is passed.
        if (_options.Count > 1)
        {
            return new ActiveExclusiveFilterGroupState<FilterTarget>(_filter, _options.Remove(option), _eventNotifier);
        }

        // Subscribers are notified before the empty state is returned.
        _eventNotifier.NotifyAllFiltersInGroupAreInactive();

        return new ObviousExclusiveFilterGroupState<FilterTarget>(_filter, _eventNotifier);
    }
}
