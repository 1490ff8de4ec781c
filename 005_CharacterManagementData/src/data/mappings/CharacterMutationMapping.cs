/*
 * Declares a SavingMapping between the CharacterMutation DTO and CharacterMutationEntity, adding
 * no settings of its own.
 */
using CharacterData.data.entities.mutation;
using CharacterData.data.mappings;
using CharacterManagementData.data.dto;

namespace CharacterManagementData.data.mappings;

public class CharacterMutationMapping: SavingMapping<CharacterMutation, CharacterMutationEntity>
{
}
