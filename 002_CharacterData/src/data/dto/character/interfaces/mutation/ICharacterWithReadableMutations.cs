/*
 * Read-only list of a character's mutations, covariant in the mutation DTO type.
 */
using CharacterData.data.dto.mutation;

namespace CharacterData.data.dto.character.interfaces.mutation;

public interface ICharacterWithReadableMutations<out MutationDto> 
    where MutationDto : ICharacterMutation
{
    IReadOnlyList<MutationDto> Mutations { get; }
}
