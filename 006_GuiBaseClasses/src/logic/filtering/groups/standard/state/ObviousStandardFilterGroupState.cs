/*
 * Group state with every member active, in which every target passes and no check runs. Any
 * reported change, whatever its flag, moves to the partly active state with Count - 1 active
 * filters; e.g. 4 filters give 3.
 */
using System.Collections.Generic;

namespace GuiBaseClasses.logic.filtering.groups.standard.state;

public sealed class ObviousStandardFilterGroupState<FilterTarget> : IStandardFilterGroupState<FilterTarget>
{
    private readonly IReadOnlyList<StandardFilter<FilterTarget>> _filters;

    public ObviousStandardFilterGroupState(IReadOnlyList<StandardFilter<FilterTarget>> filters)
    {
        _filters = filters;
    }

    public bool Check(FilterTarget target) => true;

    public IStandardFilterGroupState<FilterTarget> HandleFilterActiveChange(bool active)
        => new ActiveStandardFilterGroupState<FilterTarget>(_filters, _filters.Count - 1);
}
