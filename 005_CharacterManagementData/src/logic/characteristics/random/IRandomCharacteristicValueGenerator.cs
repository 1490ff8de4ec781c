/*
 * Produces an integer roll for a given characteristic type.
 */
using CharacterData.data.enums;

namespace CharacterManagementData.logic.characteristics.random;

public interface IRandomCharacteristicValueGenerator
{
	int GetRoll(CharacteristicType characteristicType);
}
