/*
 * Reads a simple character by id for synchronization with an external store.
 */
using CharacterManagementData.data.dto;

namespace WH40kCharacterManager.io;

public interface ICharacterSourceForExternalSynchronization
{
    Task<SimpleCharacter> ReadChosenSimpleCharacterAsync(long characterId);
}
