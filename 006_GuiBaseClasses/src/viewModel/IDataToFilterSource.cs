/*
 * Supplies the elements that a filtered panel filters and sorts.
 */
namespace GuiBaseClasses.viewModel;

public interface IDataToFilterSource<FilterTarget>
{
    IEnumerable<FilterTarget> GetDataToFilter();
}
