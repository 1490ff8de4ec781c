/*
 * Declares a SavingMapping between the CharacterMalignancy DTO and CharacterMalignancyEntity,
 * adding no settings of its own.
 */
using CharacterData.data.entities;
using CharacterData.data.mappings;
using CharacterManagementData.data.dto;

namespace CharacterManagementData.data.mappings;

public class CharacterMalignancyMapping: SavingMapping<CharacterMalignancy, CharacterMalignancyEntity>
{
}
