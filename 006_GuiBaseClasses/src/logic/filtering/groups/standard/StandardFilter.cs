/*
 * A single check that can be switched on and off. It starts active, and each activity change
 * replaces the state with the one the current state returns. While inactive, Check returns false.
 */
using GuiBaseClasses.logic.filtering.groups.standard.state;

namespace GuiBaseClasses.logic.filtering.groups.standard;

public sealed class StandardFilter<FilterTarget> : IFilter<FilterTarget>
{
    private IStandardFilterState<FilterTarget> _filterState;

    public StandardFilter(CheckStandardFilter<FilterTarget> filterCheck)
    {
        _filterState = new ActiveStandardFilterState<FilterTarget>(filterCheck);
    }

    public bool Check(FilterTarget target) => _filterState.Check(target);

    public void HandleFilterActiveChange(bool active) => _filterState = _filterState.HandleFilterActiveChange(active);
}
