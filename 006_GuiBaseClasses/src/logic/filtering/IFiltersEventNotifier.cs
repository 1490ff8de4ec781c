/*
 * Reports when the filters as a whole become all inactive or partly active.
 */
namespace GuiBaseClasses.logic.filtering;

public interface IFiltersEventNotifier
{
    void NotifyAllFiltersAreInactive();
    void NotifySomeFiltersAreActive();
}
