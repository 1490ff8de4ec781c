using WH40kCharacterManager.error;
using WH40kCharacterManager.infrastructure.events;
using WH40kCharacterManager.io;
using WH40kCharacterManager.logic.character;
using WH40kCharacterManager.logic.character.change;
using WH40kCharacterManager.viewModel.main.state;

namespace WH40kCharacterManager.viewModel.main;

// The MainFormViewModel once CharacterContext compiles (replaces MainFormViewModel.cs then): it also sets the
// remembered character at start and the character asked for through NewCharacterRequested.
public sealed class MainFormViewModel
{
    private readonly ICoreSettingsRepository _coreSettingsRepository;
    private readonly CharacterContext _characterContext;
    private readonly IRememberedCharacterRepository _rememberedCharacterRepository;
    private readonly IUnexpectedExceptionHandler _unexpectedExceptionHandler;
    private IMainFormViewModelState _state;

    public event HandleUpdateCharacterDependentComponentsRequest? CharacterDependentComponentsRecreationRequested;
    public event ControlEnabledEventHandler? XpButtonEnabledChanged;
    public event ControlEnabledEventHandler? MainFormEnabledChanged;
    public event HandleScreenHeightSettingChange? ScreenHeightChanged;

    public MainFormViewModel(ICharacterDependentComponentsUpdateEventNotifier characterDependentComponentsUpdateEventNotifier,
                             ICharacterDependentComponentsUpdateEventPublisher characterDependentComponentsUpdateEventPublisher,
                             ICharacterStateChangePublisher characterStateChangePublisher,
                             ICoreSettingsRepository coreSettingsRepository,
                             CharacterContext characterContext,
                             IRememberedCharacterRepository rememberedCharacterRepository,
                             IUnexpectedExceptionHandler unexpectedExceptionHandler)
    {
        _coreSettingsRepository = coreSettingsRepository;
        _characterContext = characterContext;
        _rememberedCharacterRepository = rememberedCharacterRepository;
        _unexpectedExceptionHandler = unexpectedExceptionHandler;
        _state = new NoCharacterMainFormViewModelState(characterDependentComponentsUpdateEventNotifier);

        characterStateChangePublisher.CharacterSet += () => _state = _state.HandleCurrentCharacterSet();
        characterStateChangePublisher.CharacterReset += () =>
        {
            _state = _state.HandleCurrentCharacterReset();
            XpButtonEnabledChanged?.Invoke(false);
        };

        characterDependentComponentsUpdateEventPublisher.CharacterDependentComponentsRecreationRequested +=
            () => CharacterDependentComponentsRecreationRequested?.Invoke();
        characterDependentComponentsUpdateEventPublisher.EnablingXpButtonRequested += () => XpButtonEnabledChanged?.Invoke(true);
        characterDependentComponentsUpdateEventPublisher.DisablingMainFormRequested += () => MainFormEnabledChanged?.Invoke(false);
        characterDependentComponentsUpdateEventPublisher.NewCharacterRequested += HandleNewCharacterRequestAsync;
        characterDependentComponentsUpdateEventPublisher.ScreenHeightChangeRequested += height => ScreenHeightChanged?.Invoke(height);
    }

    public int ScreenHeight => _coreSettingsRepository.GetCoreSettings().ScreenHeight;

    public void SetupCharacterDependentComponentsIfNecessary() => _state.SetupCharacterDependentComponentsIfNecessary();

    public async Task LoadRememberedCharacterAsync()
    {
        if (_rememberedCharacterRepository.TryGetRememberedCharacterId(out long characterId))
            await SetCharacterAsync(characterId);
    }

    private async void HandleNewCharacterRequestAsync(long characterId)
    {
        await SetCharacterAsync(characterId);
        MainFormEnabledChanged?.Invoke(true);
    }

    private async Task SetCharacterAsync(long characterId)
    {
        try
        {
            if (!await _characterContext.TryToSetCharacterAsync(characterId))
                return;

            _rememberedCharacterRepository.SetRememberedCharacter(characterId);
            SetupCharacterDependentComponentsIfNecessary();
        }
        catch (Exception e)
        {
            await _unexpectedExceptionHandler.HandleAsync(e);
        }
    }
}
