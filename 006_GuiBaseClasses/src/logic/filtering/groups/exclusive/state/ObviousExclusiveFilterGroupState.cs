/*
 * Empty-option state of an exclusive group, in which Check rejects every target. Adding the first
 * option notifies that the group became active. It then moves to an active state whose list holds
 * only that option. Removing an option from this state throws InvalidOperationException, so
 * callers may only remove options they added earlier.
 */
using System;
using System.Collections.Immutable;
using GuiBaseClasses.logic.filtering.groups;

namespace GuiBaseClasses.logic.filtering.groups.exclusive.state;

public sealed class ObviousExclusiveFilterGroupState<FilterTarget> : IExclusiveFilterGroupState<FilterTarget>
{
    private readonly CheckExclusiveFilter<FilterTarget> _filter;
    private readonly IFilterGroupEventNotifier _eventNotifier;

    public ObviousExclusiveFilterGroupState(CheckExclusiveFilter<FilterTarget> filter,
        IFilterGroupEventNotifier eventNotifier)
    {
        _filter = filter;
        _eventNotifier = eventNotifier;
    }

    public bool Check(FilterTarget target) => false;

    public IExclusiveFilterGroupState<FilterTarget> HandleFilterOptionAdded(string option)
    {
        _eventNotifier.NotifySomeFiltersInGroupAreActive();
        // The collection expression [option] builds a one-item ImmutableList.
        return new ActiveExclusiveFilterGroupState<FilterTarget>(_filter, [option], _eventNotifier);
    }

    public IExclusiveFilterGroupState<FilterTarget> HandleFilterOptionRemoved(string option)
        => throw new InvalidOperationException($"Cannot remove {option} option " +
                                               "from exclusive filter since it's already empty");
}
