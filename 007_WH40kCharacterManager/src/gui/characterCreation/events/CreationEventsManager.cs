/*
 * Relays the creation dialog's events. Each Handle method raises the event of the same name, so
 * the code that calls these methods and the code that subscribes share one instance. When an event
 * has no subscriber, calling its method does nothing.
 */
using CharacterManagementData.data.dto.character;
using WH40kCharacterManager.gui.characterCreation.common;

namespace WH40kCharacterManager.gui.characterCreation.events;

/// <summary>What happens in the creation dialog, told by its stages and heard by the dialog.</summary>
public sealed class CreationEventsManager : ICreationEventsNotifier, ICreationEventsPublisher
{
    public event HandleNewCreationPanelRequested? NewCreationPanelRequested;
    public event HandleSetupSummaryPanelRequested? SetupSummaryPanelRequested;
    public event HandleCreationTypeReset? CreationTypeReset;
    public event HandleCharacterCreationFinished? CharacterCreationFinished;
    public event HandleCreationTypeChoiceAbandoned? CreationTypeChoiceAbandoned;

    /// <summary>
    /// The null-conditional invoke reads the delegate once, so a handler removed between the check
    /// and the call cannot cause a null reference.
    /// </summary>
    public void HandleNewCreationPanelRequested(UserControl controlPanel) => NewCreationPanelRequested?.Invoke(controlPanel);

    public void HandleSetupSummaryPanelRequested(SummaryPanel panel) => SetupSummaryPanelRequested?.Invoke(panel);

    public void HandleCreationTypeReset() => CreationTypeReset?.Invoke();

    public void HandleCharacterCreationFinished(CreatedCharacter character) => CharacterCreationFinished?.Invoke(character);

    public void HandleCreationTypeChoiceAbandoned() => CreationTypeChoiceAbandoned?.Invoke();
}
