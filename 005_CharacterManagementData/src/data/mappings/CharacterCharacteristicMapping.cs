/*
 * Declares a SavingMapping from the CharacterCharacteristic DTO to CharacterCharacteristicEntity,
 * adding no configuration beyond the inherited one.
 */
using CharacterData.data.entities;
using CharacterData.data.mappings;
using CharacterManagementData.data.dto.characteristic;

namespace CharacterManagementData.data.mappings;

public class CharacterCharacteristicMapping: SavingMapping<CharacterCharacteristic, CharacterCharacteristicEntity>
{
}
