/*
 * Character management store that activates a character together with its creation type base data,
 * on top of the read-only management source it extends.
 */
using CharacterManagementData.data.dto.creation;
using WH40kCharacterManager.data.dto.character;

namespace WH40kCharacterManager.io;

public interface ICharacterManagementRepository : IReadOnlyBasicCharacterManagementSource
{
    Task ActivateCharacterAsync(IReadOnlyCharacterWithNames character,
        CreationTypeBaseData creationTypeBaseData);
}
