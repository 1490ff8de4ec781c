/*
 * Pairs a characteristic type with an integer modifier for that characteristic.
 */
using CharacterData.data.enums;

namespace CharacterManagementData.logic.characteristics;

public interface IAlternativeCharacteristicModifier
{
	CharacteristicType CharacteristicType { get; }
	int CharacteristicModifier { get; }
}
