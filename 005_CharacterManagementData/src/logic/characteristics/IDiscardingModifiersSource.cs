/*
 * Supplies the characteristic modifier data that apply to one given characteristic type.
 */
using CharacterManagementData.data.dto.choiceResult;
using CharacterData.data.enums;

namespace CharacterManagementData.logic.characteristics;

public interface IDiscardingModifiersSource
{
	IEnumerable<CharacteristicModifierData> GetModifiersForCharacteristic(CharacteristicType characteristicType);
}
