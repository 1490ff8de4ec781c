/*
 * Keeps only the items that pass every filter; when there are no filters, All is true and every
 * item passes. Filtering is lazy, so the checks run again on each enumeration.
 */
using GuiBaseClasses.logic.filtering.groups;

namespace GuiBaseClasses.logic.filtering;

public sealed class StandardFilterEngine<FilterTarget> : IFilterEngine<FilterTarget>
{
    private readonly IReadOnlyCollection<IFilter<FilterTarget>> _filters;

    public StandardFilterEngine(IReadOnlyCollection<IFilter<FilterTarget>> filters)
    {
        _filters = filters;
    }

    public IEnumerable<FilterTarget> ApplyFilters(IEnumerable<FilterTarget> dataToFilter)
        => dataToFilter.Where(d => _filters.All(f => f.Check(d)));
}
