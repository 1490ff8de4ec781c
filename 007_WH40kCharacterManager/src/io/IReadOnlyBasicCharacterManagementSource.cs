/*
 * Read-only character management source. It loads a character's management set by id using static
 * data and checks asynchronously whether a character is unsaved.
 */
using WH40kCharacterManager.data.dto.character;
using WH40kCharacterManager.logic.character;

namespace WH40kCharacterManager.io;

public interface IReadOnlyBasicCharacterManagementSource
{
    Task<CharacterManagementSet> ReadCharacterManagementSetAsync(
        long characterId, IStaticCharacterRelatedDataProvider staticDataProvider);

    Task<bool> CheckIfCharacterIsUnsavedAsync(IReadOnlyCharacterWithNames character);
}
