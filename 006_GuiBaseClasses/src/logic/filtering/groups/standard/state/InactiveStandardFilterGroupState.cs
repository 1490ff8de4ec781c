/*
 * Group state with no active members, in which every target is rejected. Any reported change,
 * whatever its flag, moves to the partly active state with one active filter.
 */
using System.Collections.Generic;

namespace GuiBaseClasses.logic.filtering.groups.standard.state;

public sealed class InactiveStandardFilterGroupState<FilterTarget> : IStandardFilterGroupState<FilterTarget>
{
    private readonly IReadOnlyList<StandardFilter<FilterTarget>> _filters;

    public InactiveStandardFilterGroupState(IReadOnlyList<StandardFilter<FilterTarget>> filters)
    {
        _filters = filters;
    }

    public bool Check(FilterTarget target) => false;

    public IStandardFilterGroupState<FilterTarget> HandleFilterActiveChange(bool active)
        => new ActiveStandardFilterGroupState<FilterTarget>(_filters, 1);
}
