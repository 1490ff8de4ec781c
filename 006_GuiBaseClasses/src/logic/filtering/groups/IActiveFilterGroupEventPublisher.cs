/*
 * Publishes a group's change between having no active filters and having some.
 */
namespace GuiBaseClasses.logic.filtering.groups;

public interface IActiveFilterGroupEventPublisher
{
    event HandleFiltersActivity? AllFiltersInGroupAreInactive;
    event HandleFiltersActivity? SomeFiltersInGroupAreActive;
}
