/*
 * Joins wounds, readable talents and readable mutations into one read-only contract with no
 * members of its own. Its out type parameters make it covariant in both DTO types.
 */
using CharacterData.data.dto.character.interfaces.mutation;
using CharacterData.data.dto.character.interfaces.talent;
using CharacterData.data.dto.mutation;
using CharacterData.data.dto.talent;

namespace CharacterData.data.dto.character.interfaces;

public interface ICharacterForFullWoundsCalculation<out TalentDto, out MutationDto>
    : IReadOnlyCharacterWithWounds, ICharacterWithReadableTalents<TalentDto>, ICharacterWithReadableMutations<MutationDto>
    where TalentDto : IReadOnlyCharacterTalent
    where MutationDto : ICharacterMutation
{
}
