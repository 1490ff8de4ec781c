/*
 * Lets a filter group report becoming active or becoming fully inactive.
 */
namespace GuiBaseClasses.logic.filtering.groups;

public interface IFilterGroupEventNotifier
{
    void NotifySomeFiltersInGroupAreActive();
    void NotifyAllFiltersInGroupAreInactive();
}
