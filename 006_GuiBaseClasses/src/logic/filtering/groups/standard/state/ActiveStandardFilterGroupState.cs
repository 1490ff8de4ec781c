/*
 * Group state in which some but not all members are active. A target passes if any member accepts
 * it; inactive members always reject.
 */
using System.Collections.Generic;
using System.Linq;

namespace GuiBaseClasses.logic.filtering.groups.standard.state;

public sealed class ActiveStandardFilterGroupState<FilterTarget> : IStandardFilterGroupState<FilterTarget>
{
    private readonly IReadOnlyList<StandardFilter<FilterTarget>> _filters;
    private readonly int _activeFiltersCount;

    public ActiveStandardFilterGroupState(IReadOnlyList<StandardFilter<FilterTarget>> filters, int activeFiltersCount)
    {
        _filters = filters;
        _activeFiltersCount = activeFiltersCount;
    }

    public bool Check(FilterTarget target) => _filters.Any(f => f.Check(target));

    public IStandardFilterGroupState<FilterTarget> HandleFilterActiveChange(bool active)
    {
        // Example: with 3 filters and 2 active, activating one gives 3 and switches to the
        // all-pass state. Deactivating one gives 1 and keeps an active state. A count of 0
        // switches to the state that rejects everything.
        var newActiveCnt = active ? _activeFiltersCount + 1 : _activeFiltersCount - 1;
        if (newActiveCnt == _filters.Count)
        {
            return new ObviousStandardFilterGroupState<FilterTarget>(_filters);
        }

        if (newActiveCnt == 0)
        {
            return new InactiveStandardFilterGroupState<FilterTarget>(_filters);
        }

        return new ActiveStandardFilterGroupState<FilterTarget>(_filters, newActiveCnt);
    }
}
