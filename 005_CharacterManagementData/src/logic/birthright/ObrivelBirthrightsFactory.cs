/*
 * Supplies the Obrivel list of sixteen birthright steps. The list is built on the first GetSteps
 * call and cached per factory instance. It matches StandardBirthrightsFactory except that Child of
 * the Creed and One Amongst Billions come from their Obrivel builders.
 */
using CharacterManagementData.logic.creation.step;
using CharacterManagementData.logic.creation.step.factory;

namespace CharacterManagementData.logic.birthright;

public sealed class ObrivelBirthrightsFactory : ICreationStepFactory
{
    /// <summary>
    /// Null until the first GetSteps call; after that it holds the same list for the life of this
    /// factory, so later calls do not rebuild any step.
    /// </summary>
    private IReadOnlyList<CommonCreationStepChoicesSet>? _birthrights;

    public IReadOnlyList<CommonCreationStepChoicesSet> GetSteps()
    {
        if (_birthrights == null)
        {
            _birthrights = PrepareBirthrights();
        }

        return _birthrights;
    }

    private static IReadOnlyList<CommonCreationStepChoicesSet> PrepareBirthrights()
    {
        // Each builder is created, asked for its step once and then dropped. The array order is
        // the order callers see.
        return new[]
        {
            new BornToLeadBuilder().GetStep(),
            new ObrivelChildOfTheCreedBuilder().GetStep(),
            new ContaminatedEnvironsBuilder().GetStep(),
            new FalseManBuilder().GetStep(),
            new HeretekBuilder().GetStep(),
            new ObrivelOneAmongstBillionsBuilder().GetStep(),
            new PitFighterBuilder().GetStep(),
            new SavantBuilder().GetStep(),
            new ScapegraceBuilder().GetStep(),
            new ScavengerBuilder().GetStep(),
            new StubjackBuilder().GetStep(),
            new SurvivalistBuilder().GetStep(),
            new TaintedByTheWarpBuilder().GetStep(),
            new ThiefBuilder().GetStep(),
            new TithedBuilder().GetStep(),
            new VauntedBuilder().GetStep()
        };
    }
}
