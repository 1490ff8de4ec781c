/*
 * Adds the character's name to readable characteristics; the lookup extensions put that name into
 * their exceptions.
 */
using CharacterData.data.dto.characteristic;

namespace CharacterData.data.dto.character.interfaces.characteristic;

public interface ICharacterWithNamesAndReadableCharacteristics<out CharacteristicDto> : ICharacterWithReadableCharacteristics<CharacteristicDto>, IReadOnlyCharacterWithName
    where CharacteristicDto : IReadOnlyCharacterCharacteristicWithName
{
}
