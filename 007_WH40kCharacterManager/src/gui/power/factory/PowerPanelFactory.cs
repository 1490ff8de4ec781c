/*
 * Builds the content of the powers tab, which is a paged, filterable and sortable list of every
 * visible power for the current character. Each call to GetTabContent creates a new
 * AllFilterEventManager and gives it to both the filter panel factory and the paged view model, so
 * the filter controls and the list react to the same filter events. The filter choices come from
 * the character's elite advances, the requirements data and the current creation type's psyker
 * factory. A PowerRowFactory then builds one row per power, and PowerPanel combines the view
 * model, the rows and the filter panel.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using CharacterData.logic.power;
using CharacterManagementData.data.dto.power;
using GuiBaseClasses;
using GuiBaseClasses.filtering.factory;
using GuiBaseClasses.logic.filtering;
using GuiBaseClasses.viewModel;
using WH40kCharacterManager.gui.factory;
using WH40kCharacterManager.gui.main.cost;
using WH40kCharacterManager.io;
using WH40kCharacterManager.logic.character;
using WH40kCharacterManager.logic.plan;
using WH40kCharacterManager.message;

namespace WH40kCharacterManager.gui.power.factory;

public sealed class PowerPanelFactory : ITabContentFactory
{
    /// <summary>
    /// Comparers are shared static instances, so every tab built by any factory uses the same two
    /// objects.
    /// </summary>
    private static readonly PowersNameComparer NameComparer = new();
    private static readonly PowersCostComparer CostComparer = new();
    private const int InitialSorterIndex = 0;

    private static readonly IReadOnlyList<string> AdditionalSortOptions = [ "Cost" ];

    /// <summary>
    /// Sorter indices point into this list: index 0 sorts by name and index 1 by cost.
    /// </summary>
    private static readonly IReadOnlyList<IComparer<StandalonePower>>
        SortComparers = [NameComparer, CostComparer];

    private readonly CharacterContext _characterContext;
    private readonly ICostAndRequirementsContext _costAndRequirementsContext;
    private readonly IMessageDisplayer _messageDisplayer;
    private readonly IPlanEventManager _planEventManager;
    private readonly ICoreSettingsRepository _coreSettingsRepository;

    public PowerPanelFactory(CharacterContext characterContext,
        ICostAndRequirementsContext costAndRequirementsContext, IMessageDisplayer messageDisplayer,
        IPlanEventManager planEventManager, ICoreSettingsRepository coreSettingsRepository)
    {
        _characterContext = characterContext;
        _costAndRequirementsContext = costAndRequirementsContext;
        _messageDisplayer = messageDisplayer;
        _planEventManager = planEventManager;
        _coreSettingsRepository = coreSettingsRepository;
    }

    public UserControl GetTabContent()
    {
        // A new event manager is created on each call, so filter events from one built tab never
        // reach another.
        AllFilterEventManager filterEventManager = new();
        PowerFiltersSource filtersSource = new(_characterContext.CurrentCharacter.EliteAdvances,
            _characterContext.RequirementsDataSource, _characterContext.CurrentCreationType.PsykerFactory);
        StandardFiltersPanelFactory<StandalonePower> filtersFactory =
            new(filterEventManager, filtersSource);

        PagedPanelWithFiltersViewModel<StandalonePower> viewModel = new(
            new StaticDataToFilterSource<StandalonePower>(_characterContext.PowerSource.GetAllVisiblePowers()),
            filtersFactory.GetViewModel(),
            filterEventManager, SortComparers, InitialSorterIndex);

        PowerRowFactory rowFactory = new(_characterContext, _costAndRequirementsContext.PowerSetCostAndRequirementsManager, _planEventManager,
            _messageDisplayer);
        return new PowerPanel(viewModel, rowFactory, filtersFactory.GetPanel(),
            _coreSettingsRepository.GetCoreSettings().RowsPerPage, InitialSorterIndex, AdditionalSortOptions);
    }
}
