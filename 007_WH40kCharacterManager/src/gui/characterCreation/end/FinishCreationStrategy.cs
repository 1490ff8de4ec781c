/*
 * Ends the creation by passing the stored character to the notifier. Unlike the abandon strategy,
 * it asks the user nothing and leaves the closing event untouched.
 */
using CharacterManagementData.data.dto.character;
using WH40kCharacterManager.logic.creation.end;

namespace WH40kCharacterManager.gui.characterCreation.end;

/// <summary>The character is made and saved: closing the dialog hands it on.</summary>
public sealed class FinishCreationStrategy : IEndCharacterCreationStrategy
{
    private readonly IEndCharacterCreationEventNotifier _notifier;
    private readonly CreatedCharacter _character;

    public FinishCreationStrategy(IEndCharacterCreationEventNotifier notifier, CreatedCharacter character)
    {
        _notifier = notifier;
        _character = character;
    }

    /// <summary>
    /// The closing arguments are not read; the character given at construction is sent as it is.
    /// </summary>
    public void HandleCharacterCreationEnd(FormClosingEventArgs e) => _notifier.NotifyFinishCharacterCreation(_character);
}
