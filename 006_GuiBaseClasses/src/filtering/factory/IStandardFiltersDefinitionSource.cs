/*
 * Supplies standard filter definitions as a sequence of groups, each itself a sequence.
 */
using GuiBaseClasses.model.filtering;

namespace GuiBaseClasses.filtering.factory;

public interface IStandardFiltersDefinitionSource<FilterTarget>
{
    IEnumerable<IEnumerable<StandardFilterDefinition<FilterTarget>>> GetFilterGroupDefinitions();
}
