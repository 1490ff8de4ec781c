/*
 * Keeps the id of the chosen character in the shared settings file so it can be found again later.
 * A missing or non-numeric entry counts as no remembered character.
 */
namespace WH40kCharacterManager.io.settings;

public sealed class RememberedCharacterFileRepository : IRememberedCharacterRepository
{
    private const string RememberedCharacterKey = "RememberedCharacterId";

    private readonly SettingsFile _settingsFile;

    public RememberedCharacterFileRepository(SettingsFile settingsFile)
    {
        _settingsFile = settingsFile;
    }

    public bool TryGetRememberedCharacterId(out long characterId)
    {
        return long.TryParse(_settingsFile.Get(RememberedCharacterKey), out characterId);
    }

    public void ResetRememberedCharacterIfDeleted(long deletedCharacterId)
    {
        // Setting null removes the key, so TryGetRememberedCharacterId then returns false. The id
        // of any other character is left as it is.
        if (TryGetRememberedCharacterId(out long characterId) && characterId == deletedCharacterId)
            _settingsFile.Set(RememberedCharacterKey, null);
    }

    public void SetRememberedCharacter(long characterId)
    {
        _settingsFile.Set(RememberedCharacterKey, characterId.ToString());
    }
}
