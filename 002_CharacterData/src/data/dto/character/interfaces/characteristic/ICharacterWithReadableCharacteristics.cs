/*
 * Read contract for a character's characteristics: the full list and lookup of one by id,
 * covariant in the DTO type.
 */
using CharacterData.data.dto.characteristic;

namespace CharacterData.data.dto.character.interfaces.characteristic;

public interface ICharacterWithReadableCharacteristics<out CharacteristicDto> where CharacteristicDto : IReadOnlyCharacterCharacteristic
{
    IReadOnlyList<CharacteristicDto> Characteristics { get; }
    CharacteristicDto GetCharacteristicById(long id);
}
