/*
 * Switched-off state of one standard filter: Check rejects every target. The delegate is kept so
 * that activating returns an active state using it. Deactivating again keeps this instance.
 */
namespace GuiBaseClasses.logic.filtering.groups.standard.state;

public sealed class InactiveStandardFilterState<FilterTarget> : IStandardFilterState<FilterTarget>
{
    private readonly CheckStandardFilter<FilterTarget> _filterCheck;

    public InactiveStandardFilterState(CheckStandardFilter<FilterTarget> filterCheck)
    {
        _filterCheck = filterCheck;
    }

    public bool Check(FilterTarget target) => false;

    public IStandardFilterState<FilterTarget> HandleFilterActiveChange(bool active) => active
        ? new ActiveStandardFilterState<FilterTarget>(_filterCheck)
        : this;
}
