/*
 * Combines standard filters under a state that starts with every filter counted as active, in
 * which every target passes. Each activity change of a member must be reported through
 * HandleFilterActiveChange, or the state's active count falls out of step.
 */
using System.Collections.Generic;
using GuiBaseClasses.logic.filtering.groups.standard.state;

namespace GuiBaseClasses.logic.filtering.groups.standard;

public sealed class StandardFilterGroup<FilterTarget> : IFilter<FilterTarget>
{
    private IStandardFilterGroupState<FilterTarget> _groupState;

    public StandardFilterGroup(IReadOnlyList<StandardFilter<FilterTarget>> filters)
    {
        _groupState = new ObviousStandardFilterGroupState<FilterTarget>(filters);
    }

    public bool Check(FilterTarget target) => _groupState.Check(target);

    public void HandleFilterActiveChange(bool active)
        => _groupState = _groupState.HandleFilterActiveChange(active);
}
