/*
 * Provides the full homeworld list as creation steps, building it once per factory instance and
 * then reusing it. GetSteps fills the cache on first use. PrepareHomeworlds creates each of the 19
 * builders and calls its GetStep.
 */
using CharacterManagementData.logic.creation.step;
using CharacterManagementData.logic.creation.step.factory;

namespace CharacterManagementData.logic.homeworld.dh2
{
    public sealed class ObrivelDh2HomeworldsFactory : ICreationStepFactory
    {
        /// <summary>
        /// Null until the first GetSteps call; after that, every call returns this same list
        /// instance.
        /// </summary>
        private IReadOnlyList<CommonCreationStepChoicesSet> _homeworlds;
        public IReadOnlyList<CommonCreationStepChoicesSet> GetSteps()
        {
            // Lazy initialisation: the first call pays for building all 19 steps, and later calls
            // skip straight to the return.
            if (_homeworlds == null)
            {
                _homeworlds = PrepareHomeworlds();
            }

            return _homeworlds;
        }

        /// <summary>
        /// The array order fixes the order of the returned list, starting with Agri-World and
        /// ending with Voidborn. Each builder is created, used for one GetStep call, and then
        /// discarded.
        /// </summary>
        private static IReadOnlyList<CommonCreationStepChoicesSet> PrepareHomeworlds()
        {
            return new[]
            {
                new ObrivelAgriWorldBuilder().GetStep(),
                new ObrivelDaemonWorldBuilder().GetStep(),
                new ObrivelDeathWorldBuilder().GetStep(),
                new ObrivelFeralWorldBuilder().GetStep(),
                new ObrivelFeudalWorldBuilder().GetStep(),
                new ObrivelForgeWorldBuilder().GetStep(),
                new ObrivelFortressWorldBuilder().GetStep(),
                new ObrivelFrontierWorldBuilder().GetStep(),
                new ObrivelGardenWorldBuilder().GetStep(),
                new ObrivelHighbornBuilder().GetStep(),
                new ObrivelHiveWorldBuilder().GetStep(),
                new ObrivelImperialWorldBuilder().GetStep(),
                new ObrivelMiningWorldBuilder().GetStep(),
                new ObrivelOutlawWorldBuilder().GetStep(),
                new ObrivelPenalColonyBuilder().GetStep(),
                new ObrivelQuarantineWorldBuilder().GetStep(),
                new ObrivelResearchStationBuilder().GetStep(),
                new ObrivelShrineWorldBuilder().GetStep(),
                new ObrivelVoidbornBuilder().GetStep()
            };
        }
    }
}
