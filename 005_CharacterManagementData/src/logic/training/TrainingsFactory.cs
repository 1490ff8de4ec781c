/*
 * Supplies the list of training steps. The first GetSteps call builds every training through its
 * builder and caches the list; later calls return that same list without rebuilding it.
 */
using CharacterManagementData.logic.creation.step;
using CharacterManagementData.logic.creation.step.factory;

namespace CharacterManagementData.logic.training;

public sealed class TrainingsFactory : ICreationStepFactory
{
    /// <summary>
    /// Null until the first GetSteps call.
    /// </summary>
    private IReadOnlyList<CommonCreationStepChoicesSet>? _trainings;

    public IReadOnlyList<CommonCreationStepChoicesSet> GetSteps()
    {
        if (_trainings == null)
        {
            _trainings = PrepareTrainings();
        }

        return _trainings;
    }

    private static IReadOnlyList<CommonCreationStepChoicesSet> PrepareTrainings()
    {
        // Each builder is created, used once for its step and then dropped; the order here is the
        // order of the returned list.
        return new[]
        {
            new AntiAircraftBuilder().GetStep(),
            new AntiArmourBuilder().GetStep(),
            new CloseOrderDrillBuilder().GetStep(),
            new CloseQuartersBattleBuilder().GetStep(),
            new CrusadersBuilder().GetStep(),
            new DefendersOfTheFaithBuilder().GetStep(),
            new DefendersOfTheOmnissiahBuilder().GetStep(),
            new DemolitionistsBuilder().GetStep(),
            new DieHardsBuilder().GetStep(),
            new FavouredFoeBuilder().GetStep(),
            new HardenedFightersBuilder().GetStep(),
            new HeavyLancersBuilder().GetStep(),
            new InfiltratorsBuilder().GetStep(),
            new IronDisciplineBuilder().GetStep(),
            new SappersBuilder().GetStep(),
            new SharpshootersBuilder().GetStep(),
            new SkirmishersBuilder().GetStep(),
            new SnipersBuilder().GetStep(),
            new SurvivalistsBuilder().GetStep()
        };
    }
}
