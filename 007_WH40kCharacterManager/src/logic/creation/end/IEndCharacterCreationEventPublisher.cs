/*
 * Publishes the end of character creation: a plain abandon event, and a finish event that carries
 * the CreatedCharacter.
 */
using CharacterManagementData.data.dto.character;

namespace WH40kCharacterManager.logic.creation.end;

public interface IEndCharacterCreationEventPublisher
{
    event EventHandler CharacterCreationAbandoned;
    event EventHandler<CreatedCharacter> CharacterCreationFinished;
}
