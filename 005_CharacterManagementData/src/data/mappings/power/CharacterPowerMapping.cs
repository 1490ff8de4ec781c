/*
 * Maps CharacterPower to CharacterPowerEntity, relying entirely on SavingMapping with no
 * configuration of its own.
 */
using CharacterData.data.dto.character;
using CharacterData.data.entities.power;
using CharacterData.data.mappings;
using CharacterManagementData.data.dto.power;

namespace CharacterManagementData.data.mappings.power;

public class CharacterPowerMapping: SavingMapping<CharacterPower, CharacterPowerEntity>;
