/*
 * Wraps a required SimpleCharacter so updated character data travels as one object.
 */
using CharacterManagementData.data.dto;

namespace WH40kCharacterManager.data.dto.character;

public sealed class UpdatedCharacterDataDto
{
    public required SimpleCharacter Character { get; init; }
}
