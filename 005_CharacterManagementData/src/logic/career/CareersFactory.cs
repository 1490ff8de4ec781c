/*
 * Builds the list of eleven career steps on first request and returns that same list on every
 * later call, so each builder runs once per factory instance.
 */
using CharacterManagementData.logic.creation.step;
using CharacterManagementData.logic.creation.step.factory;
using System.Collections.Generic;

namespace CharacterManagementData.logic.career
{
    public sealed class CareersFactory : ICreationStepFactory
    {
        private IReadOnlyList<CommonCreationStepChoicesSet> _careers;

        public IReadOnlyList<CommonCreationStepChoicesSet> GetSteps()
        {
            // The null check is the only marker that the list has not been built yet.
            if (_careers == null)
            {
                _careers = PrepareCareers();
            }
            return _careers;
        }

        private static IReadOnlyList<CommonCreationStepChoicesSet> PrepareCareers()
        {
            // Each builder instance is created only to produce its step and is then dropped. The
            // order here is the order callers receive.
            return
                [
                    new ArchMilitantBuilder().GetStep(),
                    new AstropathBuilder().GetStep(),
                    new ChiefSecurityOfficerBuilder().GetStep(),
                    new CrusaderBuilder().GetStep(),
                    new ExploratorBuilder().GetStep(),
                    new MissionaryBuilder().GetStep(),
                    new RogueTraderBuilder().GetStep(),
                    new SecutorBuilder().GetStep(),
                    new SeneschalBuilder().GetStep(),
                    new TreasureHunterBuilder().GetStep(),
                    new VoidMasterBuilder().GetStep()
                ];
        }
    }
}
