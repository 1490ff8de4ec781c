/*
 * Closes the generic CharacterMapping over the CreatedCharacter DTO and its extended talent,
 * trait, power, characteristic and skill types, so all of its behaviour comes from the base and
 * these six type arguments.
 */
using CharacterData.data.mappings;
using CharacterManagementData.data.dto.character;
using CharacterManagementData.data.dto.characteristic;
using CharacterData.data.dto.power;
using CharacterData.data.dto.skill;
using CharacterData.data.dto.talent;
using CharacterData.data.dto.trait;

namespace CharacterManagementData.data.mappings;

public sealed class CreatedCharacterMapping: CharacterMapping<
    CreatedCharacter, 
    ExtendedCharacterTalent, 
    ExtendedCharacterTrait, 
    ExtendedCharacterPower, 
    ExtendedCharacterCharacteristic, 
    ExtendedCharacterSkill>
{
}
