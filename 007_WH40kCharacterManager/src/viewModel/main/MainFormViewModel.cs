/*
 * Main-form view model that turns character and component events into its own events while keeping
 * a swappable state object. It starts in a no-character state. Each character set or reset
 * replaces that state with whatever the current state returns, and setup requests are passed to
 * the state. Component events are forwarded as component recreation requests, XP button and main
 * form enabling, and screen height changes.
 */
using WH40kCharacterManager.infrastructure.events;
using WH40kCharacterManager.io;
using WH40kCharacterManager.logic.character.change;
using WH40kCharacterManager.viewModel.main.state;

namespace WH40kCharacterManager.viewModel.main;

public delegate void ControlEnabledEventHandler(bool enabled);

public sealed class MainFormViewModel
{
    private readonly ICoreSettingsRepository _coreSettingsRepository;
    /// <summary>
    /// Replaced on every character set or reset; the constructor assigns it before any handler can
    /// run, so it is never null.
    /// </summary>
    private IMainFormViewModelState _state;

    public event HandleUpdateCharacterDependentComponentsRequest? CharacterDependentComponentsRecreationRequested;
    public event ControlEnabledEventHandler? XpButtonEnabledChanged;
    public event ControlEnabledEventHandler? MainFormEnabledChanged;
    public event HandleScreenHeightSettingChange? ScreenHeightChanged;

    public MainFormViewModel(ICharacterDependentComponentsUpdateEventNotifier characterDependentComponentsUpdateEventNotifier,
                             ICharacterDependentComponentsUpdateEventPublisher characterDependentComponentsUpdateEventPublisher,
                             ICharacterStateChangePublisher characterStateChangePublisher,
                             ICoreSettingsRepository coreSettingsRepository)
    {
        _coreSettingsRepository = coreSettingsRepository;
        _state = new NoCharacterMainFormViewModelState(characterDependentComponentsUpdateEventNotifier);

        // Reassigning with the returned value lets each state choose its successor.
        characterStateChangePublisher.CharacterSet += () => _state = _state.HandleCurrentCharacterSet();
        characterStateChangePublisher.CharacterReset += () =>
        {
            _state = _state.HandleCurrentCharacterReset();
            // A reset always disables the XP button, and only after the state has changed.
            XpButtonEnabledChanged?.Invoke(false);
        };

        characterDependentComponentsUpdateEventPublisher.CharacterDependentComponentsRecreationRequested +=
            () => CharacterDependentComponentsRecreationRequested?.Invoke();
        characterDependentComponentsUpdateEventPublisher.EnablingXpButtonRequested += () => XpButtonEnabledChanged?.Invoke(true);
        characterDependentComponentsUpdateEventPublisher.DisablingMainFormRequested += () => MainFormEnabledChanged?.Invoke(false);
        // A new character request re-enables the main form; the request's payload is ignored.
        characterDependentComponentsUpdateEventPublisher.NewCharacterRequested += _ => MainFormEnabledChanged?.Invoke(true);
        characterDependentComponentsUpdateEventPublisher.ScreenHeightChangeRequested += height => ScreenHeightChanged?.Invoke(height);
    }

    /// <summary>
    /// Read from the settings repository on each access rather than cached.
    /// </summary>
    public int ScreenHeight => _coreSettingsRepository.GetCoreSettings().ScreenHeight;

    public void SetupCharacterDependentComponentsIfNecessary() => _state.SetupCharacterDependentComponentsIfNecessary();
}
