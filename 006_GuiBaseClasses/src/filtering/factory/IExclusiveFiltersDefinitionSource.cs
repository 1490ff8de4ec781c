/*
 * Supplies one definition per exclusive filter group to the panel factory.
 */
using GuiBaseClasses.model.filtering;

namespace GuiBaseClasses.filtering.factory;

public interface IExclusiveFiltersDefinitionSource<FilterTarget>
{
    IEnumerable<ExclusiveFilterDefinition<FilterTarget>> GetFilterGroupDefinitions();
}
