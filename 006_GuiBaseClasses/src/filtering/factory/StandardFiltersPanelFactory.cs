/*
 * Builds a standard-filter panel. Each definition becomes a StandardFilter, each inner list of
 * filters becomes a StandardFilterGroup, and a StandardFilterEngine runs over all the groups. Each
 * filter gets a check box that starts checked, and toggling it updates the filter first and then
 * its group. The view model is created once and shared, with true as its reset value.
 */
using System.Windows.Forms;
using GuiBaseClasses.logic.filtering;
using GuiBaseClasses.logic.filtering.groups.standard;
using GuiBaseClasses.model.filtering;
using GuiBaseClasses.viewModel.filtering;
using GuiBaseClasses.viewModel.filtering.groups;

namespace GuiBaseClasses.filtering.factory;

/// <summary>Groups of check boxes, all checked at first; an element is shown when it passes every group,
/// and passes a group when one of the group's checked filters accepts it.</summary>
public sealed class StandardFiltersPanelFactory<FilterTarget>
{
    private readonly IFiltersEventManager _eventManager;
    private readonly IReadOnlyList<IReadOnlyList<StandardFilterDefinition<FilterTarget>>> _groupDefinitions;
    private readonly IReadOnlyList<IReadOnlyList<StandardFilter<FilterTarget>>> _filters;
    private readonly IReadOnlyList<StandardFilterGroup<FilterTarget>> _groups;
    private FiltersViewModel<FilterTarget>? _viewModel;

    public StandardFiltersPanelFactory(IFiltersEventManager eventManager,
        IStandardFiltersDefinitionSource<FilterTarget> definitionSource)
    {
        _eventManager = eventManager;
        // The inner sequences are materialised, so indexes g and f address the same definition
        // here, in _filters and in GetPanel.
        _groupDefinitions = definitionSource.GetFilterGroupDefinitions().Select(g => g.ToList()).ToList();
        // _filters[g][f] is the filter built from _groupDefinitions[g][f].
        _filters = _groupDefinitions
            .Select(g => g.Select(d => new StandardFilter<FilterTarget>(d.FilterCheck)).ToList())
            .ToList();
        // Each group is built over the same filter objects that the check boxes later drive.
        _groups = _filters.Select(f => new StandardFilterGroup<FilterTarget>(f)).ToList();
    }

    /// <summary>
    /// Cached, so every caller shares one view model and one set of its event subscriptions.
    /// </summary>
    public FiltersViewModel<FilterTarget> GetViewModel()
        => _viewModel ??= new FiltersViewModel<FilterTarget>(new StandardFilterEngine<FilterTarget>(_groups),
            _eventManager, true);

    public FiltersPanel<FilterTarget, FilterGroupViewModel<FilterTarget>> GetPanel()
    {
        // Nested indexed Selects wire box (g, f) to filter _filters[g][f] and to group _groups[g].
        // Unlike the exclusive panels, these group panels carry no names. Each call makes a new
        // FilterGroupViewModel per group.
        var groupPanels = _groupDefinitions.Select((definitions, g) =>
            new FilterGroupPanel<FilterTarget, FilterGroupViewModel<FilterTarget>>(
                definitions.Select((d, f) => GetFilterBox(d.Name, _filters[g][f], _groups[g])).ToList(),
                new FilterGroupViewModel<FilterTarget>(_eventManager))).ToList();
        return new FiltersPanel<FilterTarget, FilterGroupViewModel<FilterTarget>>(GetViewModel(), groupPanels);
    }

    private static CheckBox GetFilterBox(string name, StandardFilter<FilterTarget> filter,
        StandardFilterGroup<FilterTarget> group)
    {
        // Checked is set before the handler is attached, so this starting value raises no change.
        var filterBox = new CheckBox { Text = name, Checked = true, AutoSize = true, Font = ResourceManager.StandardFont };
        filterBox.CheckedChanged += (_, _) =>
        {
            // The filter is updated before its group, so the group handles the toggle after the
            // filter's state is set.
            filter.HandleFilterActiveChange(filterBox.Checked);
            group.HandleFilterActiveChange(filterBox.Checked);
        };
        return filterBox;
    }
}
