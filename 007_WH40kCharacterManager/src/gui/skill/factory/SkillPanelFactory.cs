/*
 * Builds the content of the skills tab: a paged list of skills with filters and sorting, whose
 * rows come from a row factory. Each GetTabContent call builds a new object graph. One
 * SkillXpManager is shared by the filter source and the row factory. One filter event manager
 * links the filter panel to the paged view model. One specialist-skill event manager links the
 * rows to the panel. The comparer array order fixes the sorter indices: 0 sorts by name, 1 by
 * cost.
 */
using System.Collections.Generic;
using CharacterData.data.dto.skill;
using CharacterData.logic.skill;
using CharacterManagementData.data.dto;
using CharacterManagementData.data.dto.character;
using CharacterManagementData.io.skill;
using CharacterManagementData.logic;
using GuiBaseClasses.filtering.factory;
using GuiBaseClasses.logic.filtering;
using GuiBaseClasses.viewModel;
using WH40kCharacterManager.data.dto.skill;
using WH40kCharacterManager.gui.factory;
using WH40kCharacterManager.gui.main.cost;
using WH40kCharacterManager.io;
using WH40kCharacterManager.logic.character;
using WH40kCharacterManager.logic.plan;
using WH40kCharacterManager.logic.skill;
using WH40kCharacterManager.logic.skill.events;
using WH40kCharacterManager.message;
using WH40kCharacterManager.viewModel.skills;

namespace WH40kCharacterManager.gui.skill.factory;

public sealed class SkillPanelFactory : ITabContentFactory
{
    private static readonly SkillsNameComparer<ISkillWithAptitudes> NameComparer = new();
    /// <summary>
    /// Extra sort label given to the panel; the comparer list has the cost comparer in second
    /// place, after the name comparer.
    /// </summary>
    private static readonly IReadOnlyList<string> AdditionalSortOptions = new[] { "Cost" };
    /// <summary>
    /// The same index goes to both the view model and the panel, so both start on the name
    /// comparer.
    /// </summary>
    private const int InitialSorterIndex = 0;
    private readonly CharacterContext _characterContext;
    private readonly ISkillSource<ISkillWithAptitudes> _skillSource;
    private readonly ICostAndRequirementsContext _costAndRequirementsContext;
    private readonly IMessageDisplayer _messageDisplayer;
    private readonly IPlanEventManager _planEventManager;
    private readonly ICoreSettingsRepository _coreSettingsRepository;

    public SkillPanelFactory(
        ISkillSource<ISkillWithAptitudes> skillSource,
        CharacterContext characterContext,
        ICostAndRequirementsContext costAndRequirementsContext,
        IMessageDisplayer messageDisplayer,
        IPlanEventManager planEventManager,
        ICoreSettingsRepository coreSettingsRepository
    )
    {
        _characterContext = characterContext;
        _skillSource = skillSource;
        _costAndRequirementsContext = costAndRequirementsContext;
        _messageDisplayer = messageDisplayer;
        _planEventManager = planEventManager;
        _coreSettingsRepository = coreSettingsRepository;
    }

    public System.Windows.Forms.UserControl GetTabContent()
    {
        IRequirementsDataSource requirementsDataSource = _characterContext.RequirementsDataSource;

        // Shared by the filter source and the row factory so that filters and row colours read the
        // same requirements data.
        SkillXpManager skillXpManager = new(requirementsDataSource);

        // The same manager goes to the filter panel factory and the view model, linking filter
        // changes to the list.
        AllFilterEventManager filterEventManager = new();
        StandardFiltersPanelFactory<ISkillWithAptitudes> panelFactory = new(
            filterEventManager,
            new SkillFiltersSource(skillXpManager)
        );

        // The current character is read once here, so the filter source holds the character that
        // was current when the tab was built.
        PagedPanelWithFiltersViewModel<ISkillWithAptitudes> viewModel = new(
            new SkillsToFilterSource(_skillSource, _characterContext.CurrentCharacter),
            panelFactory.GetViewModel(),
            filterEventManager,
            new IComparer<ISkillWithAptitudes>[]
            {
                NameComparer,
                new SkillsCostComparer(requirementsDataSource),
            },
            InitialSorterIndex
        );

        // Rows raise specialist-skill events through this instance and the panel receives the same
        // instance, linking the two.
        SpecialistSkillEventsManager skillEventsManager = new();

        SkillRowFactory rowFactory = new(
            _characterContext.CurrentCharacter,
            requirementsDataSource,
            skillXpManager,
            _costAndRequirementsContext.SkillSetCostAndRequirementsManager,
            _characterContext.CharacterChangeEventManager,
            _planEventManager,
            _messageDisplayer,
            skillEventsManager
        );

        // RowsPerPage is read from the settings once, when the tab is built, and passed to the
        // panel as a plain number.
        return new SkillPanel(
            viewModel,
            panelFactory.GetPanel(),
            _coreSettingsRepository.GetCoreSettings().RowsPerPage,
            InitialSorterIndex,
            AdditionalSortOptions,
            skillEventsManager,
            rowFactory
        );
    }
}
