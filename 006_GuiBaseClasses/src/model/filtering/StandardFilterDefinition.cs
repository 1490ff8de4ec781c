/*
 * Immutable pair of the name shown on a filter's check box and the check it runs.
 */
using GuiBaseClasses.logic.filtering.groups.standard;

namespace GuiBaseClasses.model.filtering;

public sealed class StandardFilterDefinition<FilterTarget>
{
    public string Name { get; }
    public CheckStandardFilter<FilterTarget> FilterCheck { get; }

    public StandardFilterDefinition(string name, CheckStandardFilter<FilterTarget> filterCheck)
    {
        Name = name;
        FilterCheck = filterCheck;
    }
}
