/*
 * Filter state; toggling the filter's activity returns the next state.
 */
namespace GuiBaseClasses.logic.filtering.groups.standard.state;

public interface IStandardFilterState<FilterTarget> : IFilter<FilterTarget>
{
    IStandardFilterState<FilterTarget> HandleFilterActiveChange(bool active);
}
