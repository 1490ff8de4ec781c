/*
 * Gathers all regimental drawback steps into one list. GetSteps builds the list on its first call
 * by running GetStep on a fresh builder for each drawback. It caches the result in an instance
 * field, so later calls on the same factory return the same list without rebuilding.
 */
using System.Collections.Generic;
using CharacterManagementData.logic.creation.step;
using CharacterManagementData.logic.creation.step.factory;

namespace CharacterManagementData.logic.drawback;

public sealed class DrawbacksFactory : ICreationStepFactory
{
    /// <summary>
    /// Null until the first GetSteps call. Each factory instance holds its own cache.
    /// </summary>
    private IReadOnlyList<CommonCreationStepChoicesSet> _drawbacks;

    public IReadOnlyList<CommonCreationStepChoicesSet> GetSteps()
    {
        // If PrepareDrawbacks throws, the field stays null and the next call tries again.
        if (_drawbacks == null)
        {
            _drawbacks = PrepareDrawbacks();
        }

        return _drawbacks;
    }

    /// <summary>
    /// Makes nineteen entries, one GetStep call per builder, in the order listed here. Each builder
    /// instance is used once and then dropped.
    /// </summary>
    private static IReadOnlyList<CommonCreationStepChoicesSet> PrepareDrawbacks()
    {
        return
        [
            new CloudOfSuspicionBuilder().GetStep(),
            new CondemnedBuilder().GetStep(),
            new ConscriptsBuilder().GetStep(),
            new CultOfChivalryBuilder().GetStep(),
            new DishonouredBuilder().GetStep(),
            new DoomedBuilder().GetStep(),
            new HonourBoundBuilder().GetStep(),
            new IconoclastsBuilder().GetStep(),
            new IncompetentLeadershipBuilder().GetStep(),
            new LostHomeWorldBuilder().GetStep(),
            new MistrustedBuilder().GetStep(),
            new PoorlyProvisionedBuilder().GetStep(),
            new PrimitiveBuilder().GetStep(),
            new RegimentalRivalryBuilder().GetStep(),
            new ScarredByLossBuilder().GetStep(),
            new TaintedBuilder().GetStep(),
            new TheFewBuilder().GetStep(),
            new TraitorsBuilder().GetStep(),
            new WarpDelayedBuilder().GetStep()
        ];
    }

}
