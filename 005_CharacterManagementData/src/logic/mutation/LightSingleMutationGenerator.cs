/*
 * Picks a random mutation by drawing a light-mutation roll from the randomizer and looking it up
 * in the mutation source. The lookup is identical to the hard generator, which rolls differently.
 */
namespace CharacterManagementData.logic.mutation
{
    public class LightSingleMutationGenerator : ISingleMutationGenerator
    {
        private readonly Randomizer _randomizer;

        private readonly IRandomMutationSource _mutationSource;

        public LightSingleMutationGenerator(IRandomMutationSource mutationSource, Randomizer? randomizer = null)
        {
            _randomizer = randomizer ?? new Randomizer();
            _mutationSource = mutationSource;
        }

        public CharacterData.data.dto.mutation.StandaloneMutation GetRandomMutation()
        {
            // The source's GetRandomMutation decides which mutation this number maps to.
            int roll = _randomizer.GetLightMutationRoll();

            return _mutationSource.GetRandomMutation(roll);
        }        
    }
}
