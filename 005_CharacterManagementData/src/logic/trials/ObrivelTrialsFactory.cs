/*
 * Supplies the trial steps for the Obrivel setting through ICreationStepFactory. The first
 * GetSteps call builds every step once and caches the list, and later calls return that same list.
 * The list matches StandardTrialsFactory except for six entries that use Obrivel builders:
 * Calamity, Cautious Moves, Doomed, Forbidden Knowledge, Rivals and Treason.
 */
using CharacterManagementData.logic.creation.step;
using CharacterManagementData.logic.creation.step.factory;

namespace CharacterManagementData.logic.trials
{
    public sealed class ObrivelTrialsFactory : ICreationStepFactory
    {
        /// <summary>
        /// Holds null until the first GetSteps call, and afterwards keeps the built list for the
        /// lifetime of this factory instance.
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
            // Each builder is created, asked for its step once, and then dropped. The list keeps
            // these 19 entries in this order, which is alphabetical by builder name once the
            // Obrivel prefix is ignored.
            return
            [
                new BeyondThePaleBuilder().GetStep(),
                new ObrivelCalamityBuilder().GetStep(),
                new ObrivelCautiousMovesBuilder().GetStep(),
                new DarkSecretBuilder().GetStep(),
                new DarkVoyageBuilder().GetStep(),
                new DecadentBuilder().GetStep(),
                new ObrivelDoomedBuilder().GetStep(),
                new ObrivelForbiddenKnowledgeBuilder().GetStep(),
                new HighVendettaBuilder().GetStep(),
                new LostDynastyBuilder().GetStep(),
                new NewBloodBuilder().GetStep(),
                new NoMisfortuneNoLuckBuilder().GetStep(),
                new PressGangedBuilder().GetStep(),
                new ObrivelRivalsBuilder().GetStep(),
                new RoguePlanetBuilder().GetStep(),
                new ShipLornBuilder().GetStep(),
                new TheHandOfWarBuilder().GetStep(),
                new ObrivelTreasonBuilder().GetStep(),
                new WarpIncursionBuilder().GetStep()
            ];
        }
    }
}
