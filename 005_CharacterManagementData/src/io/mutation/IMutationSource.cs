/*
 * Exposes every standalone mutation as a read-only collection.
 */
using CharacterData.data.dto.mutation;

namespace CharacterManagementData.io.mutation;

public interface IMutationSource
{
	IReadOnlyCollection<StandaloneMutation> AllMutations { get; }
}
