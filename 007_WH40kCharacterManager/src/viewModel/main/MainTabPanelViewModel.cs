/*
 * Decides which tabs the main panel shows. It starts in a no-character state. A request to set up
 * or recreate the character-dependent components builds a payload from the current character,
 * hands it to the state and marks a character as shown. A character reset lets the state react and
 * hides the tabs. Each of these raises TabsChanged so the view asks again for the tab configs,
 * which are the state's allowed sections, each turned into a config by the factories manager.
 */
using WH40kCharacterManager.gui.factory;
using WH40kCharacterManager.infrastructure.events;
using WH40kCharacterManager.io;
using WH40kCharacterManager.logic.character;
using WH40kCharacterManager.logic.character.change;
using WH40kCharacterManager.logic.character.setup;
using WH40kCharacterManager.message;
using WH40kCharacterManager.viewModel.main.state;

namespace WH40kCharacterManager.viewModel.main;

public sealed class MainTabPanelViewModel
{
    private readonly CharacterContext _characterContext;
    private readonly IMainPanelFactoriesManager _mainPanelFactoriesManager;
    private readonly IMasterModeInfoProvider _masterModeInfoProvider;
    /// <summary>
    /// Replaced by whatever the current state returns on a new character setup or a reset.
    /// </summary>
    private IMainTabPanelViewModelState _state;
    /// <summary>
    /// Stays false until a setup or recreation request arrives, and becomes false again after a
    /// reset; while it is false, no tabs are returned.
    /// </summary>
    private bool _characterShown;

    public event HandleUpdateCharacterDependentComponentsRequest? TabsChanged;

    public MainTabPanelViewModel(CharacterContext characterContext,
                                 IMainPanelFactoriesManager mainPanelFactoriesManager,
                                 IMasterModeInfoProvider masterModeInfoProvider,
                                 IMessageDisplayer messageDisplayer,
                                 ICharacterDependentComponentsUpdateEventPublisher characterDependentComponentsUpdateEventPublisher,
                                 ICharacterStateChangePublisher characterStateChangePublisher)
    {
        _characterContext = characterContext;
        _mainPanelFactoriesManager = mainPanelFactoriesManager;
        _masterModeInfoProvider = masterModeInfoProvider;
        _state = new NoCharacterMainTabPanelViewModelState(messageDisplayer);

        characterDependentComponentsUpdateEventPublisher.CharacterDependentComponentsSetupRequested += SetupCharacterTabs;
        // Setup and recreation requests are handled the same way, so a recreation rebuilds the
        // tabs for whichever character is current.
        characterDependentComponentsUpdateEventPublisher.CharacterDependentComponentsRecreationRequested += SetupCharacterTabs;
        characterStateChangePublisher.CharacterReset += () =>
        {
            // The state is replaced before the flag is cleared and listeners are told, so the view
            // reads tabs from the new state.
            _state = _state.HandleCharacterReset();
            _characterShown = false;
            TabsChanged?.Invoke();
        };
    }

    public IReadOnlyList<TabContentSetupConfig> GetTabContentSetupConfigs()
    {
        if (!_characterShown)
            return Array.Empty<TabContentSetupConfig>();

        // The tabs come in the same order as the allowed sections.
        return _state.GetCharacterSetupConfig().AllowedSections
                     .Select(_mainPanelFactoriesManager.GetTabContentSetupConfig)
                     .ToList();
    }

    /// <summary>
    /// Does not check _characterShown; what gets displayed depends only on the current state.
    /// </summary>
    public void DisplayCharacterSetupInfo() => _state.GetCharacterSetupConfig().CharacterSetupInfoDisplayer.DisplayCharacterSetupInfo();

    private void SetupCharacterTabs()
    {
        var character = _characterContext.CurrentCharacter;
        _state = _state.HandleNewCharacterSetup(new NewCharacterSetupPayload(character,
            !_masterModeInfoProvider.GetIsMasterMode(), _characterContext.CurrentCreationType.ActivationManager));
        _characterShown = true;
        TabsChanged?.Invoke();
    }
}
