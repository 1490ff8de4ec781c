/*
 * Active state of one standard filter, in which Check runs the stored delegate. Activating again
 * keeps this instance. Deactivating moves to an inactive state that carries the same delegate, so
 * the filter can be switched back on later.
 */
namespace GuiBaseClasses.logic.filtering.groups.standard.state;

public sealed class ActiveStandardFilterState<FilterTarget> : IStandardFilterState<FilterTarget>
{
    private readonly CheckStandardFilter<FilterTarget> _filterCheck;

    public ActiveStandardFilterState(CheckStandardFilter<FilterTarget> filterCheck)
    {
        _filterCheck = filterCheck;
    }

    public bool Check(FilterTarget target) => _filterCheck(target);

    public IStandardFilterState<FilterTarget> HandleFilterActiveChange(bool active) => active
        ? this
        : new InactiveStandardFilterState<FilterTarget>(_filterCheck);
}
