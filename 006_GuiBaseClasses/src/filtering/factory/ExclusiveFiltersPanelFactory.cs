/*
 * Builds an exclusive-filter panel from a list of definitions. One ExclusiveFilterGroup is made
 * per definition, and all groups share one event manager. An ExclusiveFilterEngine runs over those
 * groups. Each definition also gets a group panel with one check box per option, and checking or
 * unchecking a box tells its group that the option was added or removed. The view model is created
 * once and shared by GetViewModel and GetPanel. It gets false as its reset value, the check state
 * the boxes take on reset.
 */
using System.Windows.Forms;
using GuiBaseClasses.logic.filtering;
using GuiBaseClasses.logic.filtering.groups.exclusive;
using GuiBaseClasses.model.filtering;
using GuiBaseClasses.viewModel.filtering;
using GuiBaseClasses.viewModel.filtering.groups;

namespace GuiBaseClasses.filtering.factory;

/// <summary>Named groups of options, none chosen at first (all elements shown); once options are chosen,
/// an element is shown when some group with chosen options accepts it.</summary>
public sealed class ExclusiveFiltersPanelFactory<FilterTarget>
{
    private readonly IFiltersEventManager _eventManager;
    private readonly IReadOnlyList<ExclusiveFilterDefinition<FilterTarget>> _groupDefinitions;
    private readonly IReadOnlyList<ExclusiveFilterGroup<FilterTarget>> _groups;
    private FiltersViewModel<FilterTarget>? _viewModel;

    public ExclusiveFiltersPanelFactory(IFiltersEventManager eventManager,
        IExclusiveFiltersDefinitionSource<FilterTarget> definitionSource)
    {
        _eventManager = eventManager;
        // The definitions are materialised once, so the group list and the panels see them in the
        // same order.
        _groupDefinitions = definitionSource.GetFilterGroupDefinitions().ToList();
        // Group g belongs to definition g by index, and GetPanel relies on this when it wires
        // option boxes to _groups[g].
        _groups = _groupDefinitions.Select(d => new ExclusiveFilterGroup<FilterTarget>(d.FilterCheck, eventManager))
            .ToList();
    }

    /// <summary>
    /// Created on first use and cached, so GetPanel and every caller share one view model and one
    /// set of its event subscriptions.
    /// </summary>
    public FiltersViewModel<FilterTarget> GetViewModel()
        => _viewModel ??= new FiltersViewModel<FilterTarget>(
            new ExclusiveFilterEngine<FilterTarget>(_groups, _eventManager), _eventManager, false);

    public FiltersPanel<FilterTarget, FilterGroupViewModel<FilterTarget>> GetPanel()
    {
        // The indexed Select pairs each definition with its group and keys the entry by the
        // definition's name. Each call makes new boxes and new FilterGroupViewModels, but they
        // drive the same groups.
        var groupPanels = _groupDefinitions.Select((definition, g) =>
            new KeyValuePair<string, FilterGroupPanel<FilterTarget, FilterGroupViewModel<FilterTarget>>>(
                definition.Name,
                new FilterGroupPanel<FilterTarget, FilterGroupViewModel<FilterTarget>>(
                    definition.Options.Select(o => GetOptionBox(o, _groups[g])).ToList(),
                    new FilterGroupViewModel<FilterTarget>(_eventManager)))).ToList();
        return new FiltersPanel<FilterTarget, FilterGroupViewModel<FilterTarget>>(GetViewModel(), groupPanels);
    }

    /// <summary>
    /// The handler captures the box and the option text, so the group receives the option's display
    /// text.
    /// </summary>
    private static CheckBox GetOptionBox(string option, ExclusiveFilterGroup<FilterTarget> group)
    {
        var optionBox = new CheckBox { Text = option, AutoSize = true, Font = ResourceManager.StandardFont };
        optionBox.CheckedChanged += (_, _) =>
        {
            if (optionBox.Checked)
            {
                group.HandleOptionAdded(option);
            }
            else
            {
                group.HandleOptionRemoved(option);
            }
        };
        return optionBox;
    }
}
