/*
 * Combines the plain and random mutation source interfaces in one type.
 */
using CharacterManagementData.logic.mutation;

namespace CharacterManagementData.io.mutation;

public interface IFullMutationSource : IMutationSource, IRandomMutationSource
{
}
