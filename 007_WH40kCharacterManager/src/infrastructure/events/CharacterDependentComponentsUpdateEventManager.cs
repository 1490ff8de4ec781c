/*
 * Passes requests between parts of the UI. A publisher calls a Request method, which raises the
 * matching event for every subscribed handler, or does nothing when there are none. Because one
 * object implements both the notifier and publisher interfaces, subscribers and publishers share
 * the same event fields.
 */
namespace WH40kCharacterManager.infrastructure.events;

public sealed class CharacterDependentComponentsUpdateEventManager
    : ICharacterDependentComponentsUpdateEventNotifier, ICharacterDependentComponentsUpdateEventPublisher
{
    public event HandleUpdateCharacterDependentComponentsRequest? CharacterDependentComponentsRecreationRequested;
    public event HandleUpdateCharacterDependentComponentsRequest? CharacterDependentComponentsSetupRequested;
    public event HandleUpdateCharacterDependentComponentsRequest? EnablingXpButtonRequested;
    public event HandleUpdateCharacterDependentComponentsRequest? DisablingMainFormRequested;
    public event io.HandleScreenHeightSettingChange? ScreenHeightChangeRequested;
    public event HandleNewCharacterRequest? NewCharacterRequested;

    /// <summary>
    /// The requested height goes to subscribers unchanged, with no range check here.
    /// </summary>
    public void RequestChangingScreenHeight(int newHeight)
    {
        ScreenHeightChangeRequested?.Invoke(newHeight);
    }

    public void RequestCharacterDependentComponentsRecreation()
        => CharacterDependentComponentsRecreationRequested?.Invoke();

    public void RequestCharacterDependentComponentsSetup()
        => CharacterDependentComponentsSetupRequested?.Invoke();

    public void RequestDisablingMainWindow()
        => DisablingMainFormRequested?.Invoke();

    public void RequestEnablingXpButton()
        => EnablingXpButtonRequested?.Invoke();

    /// <summary>
    /// The id goes unchanged to whoever handles creating the new character.
    /// </summary>
    public void RequestNewCharacter(long characterId)
        => NewCharacterRequested?.Invoke(characterId);
}
