/*
 * Tests whether a single target passes one standard filter.
 */
namespace GuiBaseClasses.logic.filtering.groups.standard;

public delegate bool CheckStandardFilter<FilterTarget>(FilterTarget target);
