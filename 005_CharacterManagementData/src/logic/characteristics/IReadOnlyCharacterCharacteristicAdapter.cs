/*
 * Read-only access to a character's characteristics by type, plus the ids of the characteristics
 * that can receive an elite bonus.
 */
using CharacterData.data.dto.characteristic;
using CharacterData.data.enums;

namespace CharacterManagementData.logic.characteristics;

public interface  IReadOnlyCharacterCharacteristicAdapter
{
	IReadOnlyCharacterCharacteristic GetCharacterCharacteristicByType(CharacteristicType type);
	IReadOnlyList<long> GetCharacteristicIdsThatCanReceiveEliteBonus();
}
