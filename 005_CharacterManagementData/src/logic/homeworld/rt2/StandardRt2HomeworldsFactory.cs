/*
 * Supplies the standard rt2 homeworld choices through ICreationStepFactory, building the list
 * lazily on the first GetSteps call and returning the cached _homeworlds afterwards. The
 * Battlefleet, Child of Dynasty, Feral, Fortress, Imperial, Mining, Noble Born and Penal Colony
 * entries come from this namespace's builders, and the rest come from dh2 builders.
 */
using CharacterManagementData.logic.creation.step;
using CharacterManagementData.logic.creation.step.factory;
using System.Collections.Generic;

namespace CharacterManagementData.logic.homeworld.rt2
{
    public sealed class StandardRt2HomeworldsFactory : ICreationStepFactory
    {
        /// <summary>
        /// Filled once, by the first GetSteps call.
        /// </summary>
        private IReadOnlyList<CommonCreationStepChoicesSet> _homeworlds;

        public IReadOnlyList<CommonCreationStepChoicesSet> GetSteps()
        {
            if (_homeworlds == null)
            {
                _homeworlds = PrepareHomeworlds();
            }
            return _homeworlds;
        }

        /// <summary>
        /// Each builder is used once for GetStep and then dropped. The list holds 20 steps in the
        /// order written and has no Outlaw World entry, unlike ObrivelRt2HomeworldsFactory.
        /// </summary>
        private static IReadOnlyList<CommonCreationStepChoicesSet> PrepareHomeworlds()
        {
            IReadOnlyList<CommonCreationStepChoicesSet> ranks =
            [
                new dh2.AgriWorldBuilder().GetStep(),
                new BattlefleetBuilder().GetStep(),
                new ChildOfDynastyBuilder().GetStep(),
                new dh2.DaemonWorldBuilder().GetStep(),
                new dh2.DeathWorldBuilder().GetStep(),
                new FeralWorldBuilder().GetStep(),
                new dh2.FeudalWorldBuilder().GetStep(),
                new dh2.ForgeWorldBuilder().GetStep(),
                new FortressWorldBuilder().GetStep(),
                new dh2.FrontierWorldBuilder().GetStep(),
                new dh2.GardenWorldBuilder().GetStep(),
                new dh2.HiveWorldBuilder().GetStep(),
                new ImperialWorldBuilder().GetStep(),
                new MiningWorldBuilder().GetStep(),
                new NobleBornBuilder().GetStep(),
                new PenalColonyBuilder().GetStep(),
                new dh2.QuarantineWorldBuilder().GetStep(),
                new dh2.ResearchStationBuilder().GetStep(),
                new dh2.ShrineWorldBuilder().GetStep(),
                new dh2.VoidbornBuilder().GetStep(),
            ];

            return ranks;
        }
    
    }
}
