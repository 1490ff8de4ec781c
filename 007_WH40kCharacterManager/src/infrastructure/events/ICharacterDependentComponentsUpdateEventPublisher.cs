/*
 * Events for updating the components that depend on the current character. Four are parameterless
 * and use HandleUpdateCharacterDependentComponentsRequest. The screen height request reuses the
 * HandleScreenHeightSettingChange delegate from the io namespace, and new character requests carry
 * a long character id.
 */
namespace WH40kCharacterManager.infrastructure.events;

public interface ICharacterDependentComponentsUpdateEventPublisher
{
    #region events

    event HandleUpdateCharacterDependentComponentsRequest CharacterDependentComponentsRecreationRequested;

    event HandleUpdateCharacterDependentComponentsRequest CharacterDependentComponentsSetupRequested;
    
    event HandleUpdateCharacterDependentComponentsRequest EnablingXpButtonRequested;

    event HandleUpdateCharacterDependentComponentsRequest DisablingMainFormRequested;

    event WH40kCharacterManager.io.HandleScreenHeightSettingChange ScreenHeightChangeRequested;

    event HandleNewCharacterRequest NewCharacterRequested;

    #endregion events
}
