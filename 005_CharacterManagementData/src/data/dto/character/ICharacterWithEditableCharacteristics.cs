/*
 * Lets creation code replace all of a character's characteristics at once.
 */
using CharacterManagementData.data.dto.characteristic;

namespace CharacterManagementData.data.dto.character;

public interface ICharacterWithEditableCharacteristics
{
    void SetCharacteristics(IEnumerable<ExtendedCharacterCharacteristic> characteristics);
}
