/*
 * Reads a character's change history by id, asynchronously.
 */
using CharacterData.data.dto;

namespace WH40kCharacterManager.io;

public interface ICharacterHistoryRepository
{
    Task<IReadOnlyList<CharacterChangeBaseDataDto>> GetCharacterChangesHistoryAsync(long characterId);
}
