/*
 * Supplies the full list of motivation steps for this factory. The first GetSteps call creates one
 * builder per motivation, calls GetStep on each and caches the results. Later calls return the
 * same cached list without rebuilding it.
 */
using System.Collections.Generic;
using CharacterManagementData.logic.creation.step;
using CharacterManagementData.logic.creation.step.factory;

namespace CharacterManagementData.logic.motivation;

public sealed class ObrivelMotivationsFactory : ICreationStepFactory
{
    /// <summary>
    /// This field is null until the first GetSteps call and holds the built steps after it.
    /// </summary>
    private IReadOnlyList<CommonCreationStepChoicesSet> _motivations;

    public IReadOnlyList<CommonCreationStepChoicesSet> GetSteps()
    {
        return _motivations ??= PrepareMotivations();
    }

    private static IReadOnlyList<CommonCreationStepChoicesSet> PrepareMotivations()
    {
        // Builds nineteen steps in a fixed order, which is the order callers see. Duty, Enemy in
        // Ascendence, New Horizons and Tormented come from the Obrivel builders.
        return
        [
            new BeneficenceBuilder().GetStep(),
            new CreedBuilder().GetStep(),
            new ObrivelDutyBuilder().GetStep(),
            new EnduranceBuilder().GetStep(),
            new ObrivelEnemyInAscendenceBuilder().GetStep(),
            new FortuneBuilder().GetStep(),
            new HauntedByThyOwnSinsBuilder().GetStep(),
            new KnowledgeIsLifeBuilder().GetStep(),
            new KnowledgeIsPowerBuilder().GetStep(),
            new KnowThyFoeBuilder().GetStep(),
            new LoyaltyBuilder().GetStep(),
            new ObrivelNewHorizonsBuilder().GetStep(),
            new NoJoyUnexploredBuilder().GetStep(),
            new PrestigeBuilder().GetStep(),
            new PrideBuilder().GetStep(),
            new RenownBuilder().GetStep(),
            new TheThrillOfWarBuilder().GetStep(),
            new ObrivelTormentedBuilder().GetStep(),
            new VengeanceBuilder().GetStep(),
        ];
    }
}
