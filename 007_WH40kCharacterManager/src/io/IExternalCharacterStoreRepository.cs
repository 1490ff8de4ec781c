/*
 * Writable external character store that adds creating, updating and deleting by id to the
 * read-only listing and lookup. Create and update each return a SimpleCharacter.
 */
using CharacterManagementData.data.dto;

namespace WH40kCharacterManager.io;

public interface IExternalCharacterStoreRepository : IReadOnlyExternalCharacterStoreRepository
{
    Task<SimpleCharacter> CreateCharacterInExternalStoreAsync(SimpleCharacter characterToCreate);

    Task<SimpleCharacter> UpdateCharacterInExternalStoreAsync(SimpleCharacter characterToUpdate);

    Task DeleteCharacterInExternalStoreAsync(long id);
}
