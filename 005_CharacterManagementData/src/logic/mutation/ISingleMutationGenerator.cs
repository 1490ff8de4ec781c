/*
 * Returns one random standalone mutation; unlike IRandomMutationSource, it takes no roll.
 */
using CharacterData.data.dto.mutation;

namespace CharacterManagementData.logic.mutation;

public interface ISingleMutationGenerator
{
	StandaloneMutation GetRandomMutation();
}
