/*
 * Supplies the homeworld choices for the Obrivel rt2 set through ICreationStepFactory. GetSteps
 * builds the list on its first call and caches it in _homeworlds, so later calls return the same
 * list instance. The list mixes this namespace's Obrivel builders with dh2 Obrivel builders and
 * holds one step per builder.
 */
using CharacterManagementData.logic.creation.step;
using CharacterManagementData.logic.creation.step.factory;
using System.Collections.Generic;

namespace CharacterManagementData.logic.homeworld.rt2
{
    public sealed class ObrivelRt2HomeworldsFactory : ICreationStepFactory
    {

        /// <summary>
        /// Null until the first GetSteps call and never reset afterwards.
        /// </summary>
        private IReadOnlyList<CommonCreationStepChoicesSet> _homeworlds;

        public IReadOnlyList<CommonCreationStepChoicesSet> GetSteps()
        {
            // Lazy check: PrepareHomeworlds runs only while the cache is still null.
            if (_homeworlds == null)
            {
                _homeworlds = PrepareHomeworlds();
            }
            return _homeworlds;
        }

        /// <summary>
        /// Creates each builder, calls GetStep once and keeps only the resulting step. The 21
        /// entries keep the order written, including an Outlaw World entry that
        /// StandardRt2HomeworldsFactory does not have.
        /// </summary>
        private static IReadOnlyList<CommonCreationStepChoicesSet> PrepareHomeworlds()
        {
            IReadOnlyList<CommonCreationStepChoicesSet> ranks =
            [
                new dh2.ObrivelAgriWorldBuilder().GetStep(),
                new ObrivelBattlefleetBuilder().GetStep(),
                new ObrivelChildOfDynastyBuilder().GetStep(),
                new dh2.ObrivelDaemonWorldBuilder().GetStep(),
                new dh2.ObrivelDeathWorldBuilder().GetStep(),
                new ObrivelFeralWorldBuilder().GetStep(),
                new dh2.ObrivelFeudalWorldBuilder().GetStep(),
                new dh2.ObrivelForgeWorldBuilder().GetStep(),
                new dh2.ObrivelFortressWorldBuilder().GetStep(),
                new dh2.ObrivelFrontierWorldBuilder().GetStep(),
                new dh2.ObrivelGardenWorldBuilder().GetStep(),
                new dh2.ObrivelHiveWorldBuilder().GetStep(),
                new dh2.ObrivelImperialWorldBuilder().GetStep(),
                new dh2.ObrivelMiningWorldBuilder().GetStep(),
                new ObrivelNobleBornBuilder().GetStep(),
                new dh2.ObrivelOutlawWorldBuilder().GetStep(),
                new ObrivelPenalColonyBuilder().GetStep(),
                new dh2.ObrivelQuarantineWorldBuilder().GetStep(),
                new dh2.ObrivelResearchStationBuilder().GetStep(),
                new dh2.ObrivelShrineWorldBuilder().GetStep(),
                new dh2.ObrivelVoidbornBuilder().GetStep(),
            ];

            return ranks;
        }

    }
}
