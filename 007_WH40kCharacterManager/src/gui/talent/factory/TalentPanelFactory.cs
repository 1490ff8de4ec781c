/*
 * Builds the content of the talents tab: a paged, filterable and sortable list of talents drawn
 * from the current character context, with rows made by a talent row factory. Each call to
 * GetTabContent creates a new filter manager, view model, specialist event manager and row
 * factory, so each panel gets its own.
 */
using System.Collections.Generic;
using CharacterData.logic.talent;
using CharacterManagementData.logic;
using GuiBaseClasses.filtering.factory;
using GuiBaseClasses.logic.filtering;
using GuiBaseClasses.viewModel;
using WH40kCharacterManager.data.dto.talent;
using WH40kCharacterManager.gui.factory;
using WH40kCharacterManager.gui.main.cost;
using WH40kCharacterManager.io;
using WH40kCharacterManager.logic.character;
using WH40kCharacterManager.logic.plan;
using WH40kCharacterManager.logic.talent;
using WH40kCharacterManager.logic.talent.events;
using WH40kCharacterManager.message;
using WH40kCharacterManager.viewModel.talents;

namespace WH40kCharacterManager.gui.talent.factory;

public sealed class TalentPanelFactory : ITabContentFactory
{
    private const int InitialSorterIndex = 0;

    private static readonly TalentsNameComparer<ITalentWithRequirementsAndAptitudes> NameComparer = new TalentsNameComparer<ITalentWithRequirementsAndAptitudes>();
    private static readonly IReadOnlyList<string> AdditionalSortOptions = new[] { "Cost" };

    private readonly CharacterContext _characterContext;
    private readonly ICostAndRequirementsContext _costAndRequirementsContext;
    private readonly IMessageDisplayer _messageDisplayer;
    private readonly IPlanEventManager _planEventManager;
    private readonly ICoreSettingsRepository _coreSettingsRepository;

    public TalentPanelFactory(CharacterContext characterContext,
                              ICostAndRequirementsContext costAndRequirementsContext,
                              IMessageDisplayer messageDisplayer,
                              IPlanEventManager planEventManager,
                              ICoreSettingsRepository coreSettingsRepository)
    {
        _characterContext = characterContext;
        _costAndRequirementsContext = costAndRequirementsContext;
        _messageDisplayer = messageDisplayer;
        _planEventManager = planEventManager;
        _coreSettingsRepository = coreSettingsRepository;
    }

    public System.Windows.Forms.UserControl GetTabContent()
    {
        // One requirements data source feeds both the filter definitions and the cost comparer, so
        // filtering and cost sorting read the same data.
        var requirementsDataSource = _characterContext.RequirementsDataSource;

        var filterDataSource = new TalentFiltersSource(requirementsDataSource);
        // Shared by the filters panel factory and the view model, so filter changes reach the
        // paged data.
        var filterEventManager = new AllFilterEventManager();
        var filtersPanelFactory = new StandardFiltersPanelFactory<ITalentWithRequirementsAndAptitudes>(filterEventManager,
                                                                                                       filterDataSource);
        // The talents to list come from the context's talent source together with the current
        // character.
        var dataToFilterSource = new TalentsToFilterSource(_characterContext.TalentSource, _characterContext.CurrentCharacter);
        // Index 0 sorts by name and index 1 by cost, matching the single "Cost" entry in
        // AdditionalSortOptions. The cost comparer is built here rather than kept static because
        // it needs the requirements data source.
        var comparers = new List<IComparer<ITalentWithRequirementsAndAptitudes>>()
        {
            NameComparer,
            new TalentsCostComparer(requirementsDataSource)
        };
        var viewModel = new PagedPanelWithFiltersViewModel<ITalentWithRequirementsAndAptitudes>(dataToFilterSource,
                                                                                                filtersPanelFactory.GetViewModel(),
                                                                                                filterEventManager,
                                                                                                comparers,
                                                                                                InitialSorterIndex);
        // One notifier instance goes to both the row factory and the panel, linking specialist
        // rows to the panel that holds them.
        var notifier = new SpecialistTalentEventsManager();
        var rowFactory = new TalentRowFactory(_characterContext,
                                              _costAndRequirementsContext.TalentSetCostAndRequirementsManager,
                                              _planEventManager,
                                              notifier,
                                              _messageDisplayer);
        // Rows per page are read from the core settings each time the tab content is built, so a
        // changed setting applies to the next panel built.
        return new TalentPanel(viewModel,
                               filtersPanelFactory.GetPanel(),
                               _coreSettingsRepository.GetCoreSettings().RowsPerPage,
                               InitialSorterIndex,
                               AdditionalSortOptions,
                               notifier,
                               rowFactory);
    }
}
