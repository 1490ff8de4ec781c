/*
 * Reduces a sequence of elements to those the current filters let through.
 */
namespace GuiBaseClasses.logic.filtering;

public interface IFilterEngine<FilterTarget>
{
    IEnumerable<FilterTarget> ApplyFilters(IEnumerable<FilterTarget> dataToFilter);
}
