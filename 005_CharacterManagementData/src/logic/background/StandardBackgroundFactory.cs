/*
 * Lists every standard background step, building all thirteen once on the first request and
 * reusing that list afterwards.
 */
using CharacterManagementData.logic.creation.step;
using CharacterManagementData.logic.creation.step.factory;

namespace CharacterManagementData.logic.background;

public sealed class StandardBackgroundFactory : ICreationStepFactory
{
    /// <summary>
    /// Null until GetSteps first runs; from then on it holds the cached list.
    /// </summary>
    private IReadOnlyList<CommonCreationStepChoicesSet>? _backgrounds;

    public IReadOnlyList<CommonCreationStepChoicesSet> GetSteps() => _backgrounds ??= PrepareBackgrounds();

    /// <summary>
    /// Each builder is created, asked for its step once and dropped; the list order is the order
    /// the steps are returned in, with Mutant, Outcast and Rogue Trader Fleet last.
    /// </summary>
    private static IReadOnlyList<CommonCreationStepChoicesSet> PrepareBackgrounds()
    {
        return
        [
            new AdeptaSororitasBuilder().GetStep(),
            new AdeptusAdministratumBuilder().GetStep(),
            new AdeptusArbitesBuilder().GetStep(),
            new AdeptusAstraTelepathicaBuilder().GetStep(),
            new AdeptusMechanicusBuilder().GetStep(),
            new AdeptusMinistorumBuilder().GetStep(),
            new ExorcisedBuilder().GetStep(),
            new HeretekBuilder().GetStep(),
            new ImperialGuardBuilder().GetStep(),
            new ImperialNavyBuilder().GetStep(),
            new MutantBuilder().GetStep(),
            new OutcastBuilder().GetStep(),
            new RogueTraderFleetBuilder().GetStep()
        ];
    }
}
