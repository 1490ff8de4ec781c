/*
 * Supplies the standard trial steps through ICreationStepFactory. It builds all 19 steps on the
 * first GetSteps call and returns the cached list afterwards. Its entries match
 * ObrivelTrialsFactory except where that factory substitutes Obrivel builders, and both lists
 * follow the alphabetical order of the builder names.
 */
using CharacterManagementData.logic.creation.step;
using CharacterManagementData.logic.creation.step.factory;

namespace CharacterManagementData.logic.trials
{
    public sealed class StandardTrialsFactory : ICreationStepFactory
    {
        /// <summary>
        /// Stays null until GetSteps first runs. The list is then reused, so every caller of one
        /// factory instance gets the same step objects.
        /// </summary>
        private IReadOnlyList<CommonCreationStepChoicesSet>? _trials;

        public IReadOnlyList<CommonCreationStepChoicesSet> GetSteps()
        {
            if (_trials == null)
            {
                _trials = PrepareTrials();
            }

            return _trials;
        }

        private static IReadOnlyList<CommonCreationStepChoicesSet> PrepareTrials()
        {
            // Each builder is used for a single GetStep call and is not kept.
            return
            [
               new BeyondThePaleBuilder().GetStep(),
                new CalamityBuilder().GetStep(),
                new CautiousMovesBuilder().GetStep(),
                new DarkSecretBuilder().GetStep(),
                new DarkVoyageBuilder().GetStep(),
                new DecadentBuilder().GetStep(),
                new DoomedBuilder().GetStep(),
                new ForbiddenKnowledgeBuilder().GetStep(),
                new HighVendettaBuilder().GetStep(),
                new LostDynastyBuilder().GetStep(),
                new NewBloodBuilder().GetStep(),
                new NoMisfortuneNoLuckBuilder().GetStep(),
                new PressGangedBuilder().GetStep(),
                new RivalsBuilder().GetStep(),
                new RoguePlanetBuilder().GetStep(),
                new ShipLornBuilder().GetStep(),
                new TheHandOfWarBuilder().GetStep(),
                new TreasonBuilder().GetStep(),
                new WarpIncursionBuilder().GetStep()
            ];
        }
    }
}
