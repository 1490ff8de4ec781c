/*
 * Creates a LightSingleMutationGenerator over the given mutation source, letting it use its own
 * default randomizer.
 */
using CharacterManagementData.io.mutation;

namespace CharacterManagementData.logic.mutation.factories
{
    public sealed class LightSingleMutationGeneratorFactory : ISingleMutationGeneratorFactory
    {
        public ISingleMutationGenerator GetSingleMutationGenerator(IRandomMutationSource mutationSource)
        {
            return new LightSingleMutationGenerator(mutationSource);
        }
    }
}
