/*
 * Builds a single-mutation generator on top of a roll-based random mutation source.
 */
namespace CharacterManagementData.logic.mutation.factories;

public interface ISingleMutationGeneratorFactory
{
	ISingleMutationGenerator GetSingleMutationGenerator(IRandomMutationSource mutationSource);
}
