/*
 * Data source over a fixed list copied at construction; every call returns that same list.
 */
namespace GuiBaseClasses.viewModel;

public sealed class StaticDataToFilterSource<FilterTarget> : IDataToFilterSource<FilterTarget>
{
    private readonly IReadOnlyList<FilterTarget> _data;

    public StaticDataToFilterSource(IEnumerable<FilterTarget> data)
    {
        _data = data.ToList();
    }

    public IEnumerable<FilterTarget> GetDataToFilter() => _data;
}
