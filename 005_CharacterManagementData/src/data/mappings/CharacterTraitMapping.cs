/*
 * Declares a SavingMapping between the CharacterTrait DTO and CharacterTraitEntity, adding no
 * settings of its own.
 */
using CharacterData.data.entities;
using CharacterData.data.mappings;
using CharacterManagementData.data.dto.trait;

namespace CharacterManagementData.data.mappings;

public class CharacterTraitMapping: SavingMapping<CharacterTrait, CharacterTraitEntity>
{
}
