/*
 * Supplies the origin creation steps as an ICreationStepFactory. On first use, GetSteps runs each
 * origin builder's GetStep, then caches the resulting list for every later call.
 */
using CharacterData.data.enums;
using CharacterManagementData.data.dto.choiceResult;
using CharacterManagementData.data.dto.creation;
using CharacterManagementData.logic.creation.step;
using CharacterManagementData.logic.creation.step.factory;

namespace CharacterManagementData.logic.origin;

public sealed class OriginsFactory: ICreationStepFactory
{
    /// <summary>
    /// Null until the first GetSteps call, after which the ??= assignment fills it once. If
    /// PrepareOrigins throws, the field stays null, so the next call tries again.
    /// </summary>
    private IReadOnlyList<CommonCreationStepChoicesSet>? _origins;
    
    public IReadOnlyList<CommonCreationStepChoicesSet> GetSteps()
        => _origins ??= PrepareOrigins();

    /// <summary>
    /// Creates a fresh builder for each origin and keeps only the step it builds. The list order
    /// here, alphabetical by builder, is the order GetSteps returns.
    /// </summary>
    private static IReadOnlyList<CommonCreationStepChoicesSet> PrepareOrigins()
    {
        return 
        [
            new AgriWorldBuilder().GetStep(),
            new DeathWorldBuilder().GetStep(),
            new FeralWorldBuilder().GetStep(),
            new FeudalWorldBuilder().GetStep(),
            new ForgeWorldBuilder().GetStep(),
            new FortressWorldBuilder().GetStep(),
            new FrontierWorldBuilder().GetStep(),
            new HighbornBuilder().GetStep(),
            new HiveWorldBuilder().GetStep(),
            new ImperialWorldBuilder().GetStep(),
            new LatheWorldsBuilder().GetStep(),
            new MiningColonyBuilder().GetStep(),
            new OgrynWorldBuilder().GetStep(),
            new PenalColonyBuilder().GetStep(),
            new PenitentBuilder().GetStep(),
            new PostCataclysmicBuilder().GetStep(),
            new RatlingWorldBuilder().GetStep(),
            new ScholaProgeniumBuilder().GetStep(),
            new ShrineWorldBuilder().GetStep(),
            new VoidBornBuilder().GetStep()
        ];
    }
}
