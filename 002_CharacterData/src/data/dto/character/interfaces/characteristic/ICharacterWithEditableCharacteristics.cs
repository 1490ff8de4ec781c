using CharacterData.data.dto.characteristic;

namespace CharacterData.data.dto.character.interfaces.characteristic;

public interface ICharacterWithEditableCharacteristics
{
    void SetCharacteristics(IEnumerable<ExtendedCharacterCharacteristic> characteristics);
}
