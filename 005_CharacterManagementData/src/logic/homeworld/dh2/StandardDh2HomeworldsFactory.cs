using System.Collections.Generic;
using CharacterManagementData.logic.creation.step;
using CharacterManagementData.logic.creation.step.factory;

namespace CharacterManagementData.logic.homeworld.dh2;

/// <summary>
/// Supplies the standard set of homeworld creation steps. The steps are built once per factory
/// instance and reused on later calls.
/// </summary>
public sealed class StandardDh2HomeworldsFactory : ICreationStepFactory
{
    /// <summary>
    /// Null until the first GetSteps call, then it holds the list built by PrepareHomeworlds.
    /// </summary>
    private IReadOnlyList<CommonCreationStepChoicesSet>? _homeworlds;

    public IReadOnlyList<CommonCreationStepChoicesSet> GetSteps()
    {
        // The ??= builds and stores the list only while the field is null. Every later call on the
        // same factory returns that same list instance without running any builder again.
        return _homeworlds ??= PrepareHomeworlds();
    }

    /// <summary>
    /// Creates a new builder for each of the 15 homeworlds and keeps only the step it returns. The
    /// builders are discarded afterwards. The order of this collection expression is the order
    /// callers see. The Obrivel builders are not part of it.
    /// </summary>
    private static IReadOnlyList<CommonCreationStepChoicesSet> PrepareHomeworlds()
    {
        return
        [
            new AgriWorldBuilder().GetStep(),
            new DaemonWorldBuilder().GetStep(),
            new DeathWorldBuilder().GetStep(),
            new FeralWorldBuilder().GetStep(),
            new FeudalWorldBuilder().GetStep(),
            new ForgeWorldBuilder().GetStep(),
            new FrontierWorldBuilder().GetStep(),
            new GardenWorldBuilder().GetStep(),
            new HighbornBuilder().GetStep(),
            new HiveWorldBuilder().GetStep(),
            new PenalColonyBuilder().GetStep(),
            new QuarantineWorldBuilder().GetStep(),
            new ResearchStationBuilder().GetStep(),
            new ShrineWorldBuilder().GetStep(),
            new VoidbornBuilder().GetStep(),
        ];
    }
}
