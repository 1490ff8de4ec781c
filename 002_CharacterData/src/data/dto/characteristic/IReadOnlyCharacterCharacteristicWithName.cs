/*
 * Characteristic entry extended with its name and its CharacteristicType.
 */
using CharacterData.data.enums;

namespace CharacterData.data.dto.characteristic;

public interface IReadOnlyCharacterCharacteristicWithName : IReadOnlyCharacterCharacteristic
{
    public string Name { get; }

    public CharacteristicType Type { get; }
}
