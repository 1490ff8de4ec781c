/*
 * Notifier for ending character creation, either abandoned with no data or finished with the
 * created character.
 */
using CharacterManagementData.data.dto.character;

namespace WH40kCharacterManager.logic.creation.end;

public interface IEndCharacterCreationEventNotifier
{
    void NotifyAbandonCharacterCreation();
    void NotifyFinishCharacterCreation(CreatedCharacter character);
}
