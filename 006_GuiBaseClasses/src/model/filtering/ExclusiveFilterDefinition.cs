/*
 * Immutable description of one exclusive group: its display name, the check run against targets,
 * and the options offered as check boxes.
 */
using GuiBaseClasses.logic.filtering.groups.exclusive;

namespace GuiBaseClasses.model.filtering;

public sealed class ExclusiveFilterDefinition<FilterTarget>
{
    public string Name { get; }
    public CheckExclusiveFilter<FilterTarget> FilterCheck { get; }
    public IReadOnlyList<string> Options { get; }

    public ExclusiveFilterDefinition(string name, CheckExclusiveFilter<FilterTarget> filterCheck,
        IEnumerable<string> options)
    {
        Name = name;
        FilterCheck = filterCheck;
        // Options are copied into a new list, so later changes to the passed sequence don't reach
        // it.
        Options = options.ToList();
    }
}
