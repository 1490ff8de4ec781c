/*
 * Maps each character section to a tab name and a new content factory. It keeps the current cost
 * and requirements context and plan event manager in fields. Those fields are replaced whenever a
 * setup or recreation of the character dependent components is requested. Every
 * GetTabContentSetupConfig call reads the fields at that moment, so configs taken after a
 * recreation share the new context.
 */
using WH40kCharacterManager.error;
using WH40kCharacterManager.gui.characteristic.factory;
using WH40kCharacterManager.gui.elite.factory;
using WH40kCharacterManager.gui.main.cost;
using WH40kCharacterManager.gui.plan.factory;
using WH40kCharacterManager.gui.power.factory;
using WH40kCharacterManager.gui.skill.factory;
using WH40kCharacterManager.gui.talent.factory;
using WH40kCharacterManager.infrastructure.events;
using WH40kCharacterManager.io;
using WH40kCharacterManager.logic.character;
using WH40kCharacterManager.logic.character.setup;
using WH40kCharacterManager.logic.plan;
using WH40kCharacterManager.message;

namespace WH40kCharacterManager.gui.factory;

/// <summary>Gives each character section its tab: the tab's name and the factory of its content. The tabs of one
/// setup of the character share one cost and requirements context and one plan event manager.</summary>
public sealed class MainPanelFactoriesManager : IMainPanelFactoriesManager
{
    private readonly CharacterContext _characterContext;
    private readonly ICharacterHistoryRepository _characterHistoryRepository;
    private readonly IStaticCharacterRelatedDataProvider _staticCharacterRelatedDataProvider;
    private readonly ICoreSettingsRepository _coreSettingsRepository;
    private readonly IMessageDisplayer _messageDisplayer;
    private readonly ICharacterDependentComponentsUpdateEventNotifier _characterDependentComponentsUpdateEventNotifier;
    private readonly IUnexpectedExceptionHandler _unexpectedExceptionHandler;
    /// <summary>
    /// Stays null until the first setup or recreation event runs CreateContext. A config asked for
    /// before that passes null to the factories that use it.
    /// </summary>
    private ICostAndRequirementsContext _costAndRequirementsContext = null!;
    /// <summary>
    /// Replaced together with the context, so the tabs of one setup share one plan event manager.
    /// </summary>
    private PlanEventManager _planEventManager = null!;

    /// <remarks>Created before the tab panel's view model, so that each setup of the tabs gets a new context first.</remarks>
    public MainPanelFactoriesManager(CharacterContext characterContext,
                                     ICharacterHistoryRepository characterHistoryRepository,
                                     IStaticCharacterRelatedDataProvider staticCharacterRelatedDataProvider,
                                     ICoreSettingsRepository coreSettingsRepository,
                                     IMessageDisplayer messageDisplayer,
                                     ICharacterDependentComponentsUpdateEventPublisher characterDependentComponentsUpdateEventPublisher,
                                     ICharacterDependentComponentsUpdateEventNotifier characterDependentComponentsUpdateEventNotifier,
                                     IUnexpectedExceptionHandler unexpectedExceptionHandler)
    {
        _characterContext = characterContext;
        _characterHistoryRepository = characterHistoryRepository;
        _staticCharacterRelatedDataProvider = staticCharacterRelatedDataProvider;
        _coreSettingsRepository = coreSettingsRepository;
        _messageDisplayer = messageDisplayer;
        _characterDependentComponentsUpdateEventNotifier = characterDependentComponentsUpdateEventNotifier;
        _unexpectedExceptionHandler = unexpectedExceptionHandler;
        // Setup and recreation both build a fresh context. The subscription lasts as long as the
        // publisher holds this manager.
        characterDependentComponentsUpdateEventPublisher.CharacterDependentComponentsSetupRequested += CreateContext;
        characterDependentComponentsUpdateEventPublisher.CharacterDependentComponentsRecreationRequested += CreateContext;
    }

    /// <summary>
    /// Builds a new factory on every call. Notes, changes history and the XP independent panel do
    /// not use the cost context or plan event manager. A section not listed throws
    /// ArgumentOutOfRangeException.
    /// </summary>
    public TabContentSetupConfig GetTabContentSetupConfig(CharacterSection section) => section switch
    {
        CharacterSection.NON_MODIFIABLE => new TabContentSetupConfig("Character",
            new NonModifiablePanelFactory(_characterContext, _costAndRequirementsContext.FateControlFactory)),
        CharacterSection.XP_INDEPENDENT => new TabContentSetupConfig("Corruption and insanity",
            new XpIndependentPanelFactory(_characterContext, _staticCharacterRelatedDataProvider.TraitSource,
                _characterDependentComponentsUpdateEventNotifier)),
        CharacterSection.ELITE_ADVANCES => new TabContentSetupConfig("Elite advances",
            new EliteAdvancePanelFactory(_characterContext, _costAndRequirementsContext, _characterDependentComponentsUpdateEventNotifier,
                _unexpectedExceptionHandler)),
        CharacterSection.CHARACTERISTICS => new TabContentSetupConfig("Characteristics",
            new CharacteristicsPanelFactory(_characterContext, new CharacteristicRowsAbstractFactory(_costAndRequirementsContext, _planEventManager))),
        CharacterSection.SKILLS => new TabContentSetupConfig("Skills",
            new SkillPanelFactory(_staticCharacterRelatedDataProvider.SkillSource, _characterContext, _costAndRequirementsContext,
                _messageDisplayer, _planEventManager, _coreSettingsRepository)),
        CharacterSection.TALENTS => new TabContentSetupConfig("Talents",
            new TalentPanelFactory(_characterContext, _costAndRequirementsContext, _messageDisplayer, _planEventManager, _coreSettingsRepository)),
        CharacterSection.POWERS => new TabContentSetupConfig("Powers",
            new PowerPanelFactory(_characterContext, _costAndRequirementsContext, _messageDisplayer, _planEventManager, _coreSettingsRepository)),
        CharacterSection.PLANS => new TabContentSetupConfig("Plans",
            new PlanPanelFactory(_characterContext, _costAndRequirementsContext, _planEventManager, _coreSettingsRepository)),
        CharacterSection.NOTES => new TabContentSetupConfig("Notes", new NotesPanelFactory(_characterContext)),
        CharacterSection.CHANGES => new TabContentSetupConfig("Changes history",
            new ChangesHistoryPanelFactory(_characterContext, _characterHistoryRepository, _staticCharacterRelatedDataProvider)),
        _ => throw new ArgumentOutOfRangeException(nameof(section), section, null)
    };

    /// <summary>
    /// Runs on each setup or recreation request. The master mode flag is read from the settings at
    /// this moment, so a change of mode applies from the next recreation. For example, turning
    /// master mode on gives the next context an EmptyPlanManager.
    /// </summary>
    private void CreateContext()
    {
        // Clears the plans of the context being replaced. On the first run there is no context
        // yet, hence the null-conditional call.
        _costAndRequirementsContext?.PlanManager.Clear();
        _costAndRequirementsContext = new CostAndRequirementsContext(_characterContext, _messageDisplayer, _coreSettingsRepository.GetIsMasterMode());
        // A new plan event manager, so handlers registered by tabs of the old setup are not
        // carried over.
        _planEventManager = new PlanEventManager();
    }
}
