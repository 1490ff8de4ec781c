/*
 * Request side of the updates to components that depend on the character. Each method pairs with
 * an event of ICharacterDependentComponentsUpdateEventPublisher, passing a screen height or a
 * character id where that event's delegate takes one.
 */
namespace WH40kCharacterManager.infrastructure.events;

public interface ICharacterDependentComponentsUpdateEventNotifier
{
    #region methods

    void RequestCharacterDependentComponentsRecreation();

    void RequestCharacterDependentComponentsSetup();

    void RequestEnablingXpButton();

    void RequestDisablingMainWindow();

    void RequestChangingScreenHeight(int newHeight);

    void RequestNewCharacter(long characterId);

    #endregion methods
}
