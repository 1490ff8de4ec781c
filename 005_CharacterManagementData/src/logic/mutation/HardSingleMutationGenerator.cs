/*
 * Picks a random mutation by asking the randomizer for a hard-mutation roll and passing that
 * number to the injected mutation source. The randomizer is optional, and a fresh one is created
 * when none is supplied.
 */
namespace CharacterManagementData.logic.mutation
{
    public sealed class HardSingleMutationGenerator : ISingleMutationGenerator
    {
        private readonly Randomizer _randomizer;

        private readonly IRandomMutationSource _mutationSource;

        public HardSingleMutationGenerator(IRandomMutationSource mutationSource, Randomizer? randomizer = null)
        {
            _randomizer = randomizer ?? new Randomizer();
            _mutationSource = mutationSource;
        }

        public CharacterData.data.dto.mutation.StandaloneMutation GetRandomMutation()
        {
            // This roll comes from the hard-mutation roll, while the light generator uses
            // GetLightMutationRoll; that is the only difference between the two.
            int roll = _randomizer.GetHardMutationRoll();

            return _mutationSource.GetRandomMutation(roll);
        }
    }
}
