/*
 * A predicate deciding whether one element passes a filter or group.
 */
namespace GuiBaseClasses.logic.filtering.groups;

public interface IFilter<FilterTarget>
{
    bool Check(FilterTarget target);
}
