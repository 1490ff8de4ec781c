/*
 * Holds one remembered character id, which can be read through a try-pattern out parameter, set,
 * or reset using a deleted character's id.
 */
namespace WH40kCharacterManager.io;

public interface IRememberedCharacterRepository
{
    bool TryGetRememberedCharacterId(out long characterId);

    void ResetRememberedCharacterIfDeleted(long deletedCharacterId);

    void SetRememberedCharacter(long characterId);
}
