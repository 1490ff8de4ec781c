/*
 * Read-only access to the external character store: it lists basic character data and fetches one
 * SimpleCharacter by id.
 */
using CharacterData.data.dto.character;
using CharacterManagementData.data.dto;

namespace WH40kCharacterManager.io;

public interface IReadOnlyExternalCharacterStoreRepository
{
    Task<IReadOnlyList<BasicCharacterData>> GetCharactersListFromExternalStoreAsync();

    Task<SimpleCharacter> GetCharacterFromExternalStoreAsync(long characterId);
}
