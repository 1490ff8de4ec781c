/*
 * Group state that filters targets; a filter toggle returns the next state.
 */
namespace GuiBaseClasses.logic.filtering.groups.standard.state;

public interface IStandardFilterGroupState<FilterTarget> : IFilter<FilterTarget>
{
    IStandardFilterGroupState<FilterTarget> HandleFilterActiveChange(bool active);
}
