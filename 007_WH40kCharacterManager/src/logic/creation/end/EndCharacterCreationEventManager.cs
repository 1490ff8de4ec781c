using CharacterManagementData.data.dto.character;

namespace WH40kCharacterManager.logic.creation.end;

/// <summary>Tells whoever listens (the main window) that a creation was abandoned or gave a new, saved character.</summary>
public sealed class EndCharacterCreationEventManager : IEndCharacterCreationEventNotifier, IEndCharacterCreationEventPublisher
{
    public event EventHandler? CharacterCreationAbandoned;
    public event EventHandler<CreatedCharacter>? CharacterCreationFinished;

    public void NotifyAbandonCharacterCreation() => CharacterCreationAbandoned?.Invoke(this, EventArgs.Empty);

    public void NotifyFinishCharacterCreation(CreatedCharacter character) => CharacterCreationFinished?.Invoke(this, character);
}
