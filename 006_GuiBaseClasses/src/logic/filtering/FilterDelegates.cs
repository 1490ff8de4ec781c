/*
 * Callback types for filter events; SetFilters carries the check state to apply.
 */
namespace GuiBaseClasses.logic.filtering;

public delegate void HandleFilterChange();

public delegate void HandleFiltersActivity();

public delegate void ResetFilters();

public delegate void SetFilters(bool value);
