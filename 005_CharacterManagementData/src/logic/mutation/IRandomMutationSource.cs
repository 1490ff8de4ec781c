/*
 * Returns a standalone mutation for a roll value supplied by the caller.
 */
using CharacterData.data.dto.mutation;

namespace CharacterManagementData.logic.mutation;

public interface IRandomMutationSource
{
	StandaloneMutation GetRandomMutation(int roll);
}
