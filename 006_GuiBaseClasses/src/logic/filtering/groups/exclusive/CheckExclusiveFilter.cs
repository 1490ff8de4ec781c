/*
 * Tests a target against the options currently chosen in its group.
 */
namespace GuiBaseClasses.logic.filtering.groups.exclusive;

public delegate bool CheckExclusiveFilter<FilterTarget>(FilterTarget target, IEnumerable<string> options);
