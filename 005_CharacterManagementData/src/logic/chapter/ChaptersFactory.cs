/*
 * Exposes every chapter as a ready-built creation step through ICreationStepFactory. The list is
 * created on the first GetSteps call by running each chapter builder's GetStep once. It is then
 * cached in _chapters and returned on every later call.
 */
using CharacterManagementData.data.dto.choiceResult;
using CharacterManagementData.logic.creation.step;
using CharacterManagementData.logic.creation.step.factory;
using System.Collections.Generic;

namespace CharacterManagementData.logic.chapter;

public sealed class ChaptersFactory : ICreationStepFactory
{
    /// <summary>
    /// Null until the first GetSteps call; after that it holds the same list instance for the
    /// factory's lifetime.
    /// </summary>
    private IReadOnlyList<CommonCreationStepChoicesSet> _chapters;

    public IReadOnlyList<CommonCreationStepChoicesSet> GetSteps()
    {
        if (_chapters == null)
        {
            _chapters = PrepareChapters();
        }
        return _chapters;
    }

    private static IReadOnlyList<CommonCreationStepChoicesSet> PrepareChapters()
    {
        // Entries appear in the returned list in this order. A new chapter appears only if its
        // builder is added here, because the list is written out literally.
        return [
            new BlackTemplarsBuilder().GetStep(),
            new BloodAngelsBuilder().GetStep(),
            new BloodRavensBuilder().GetStep(),
            new CarcharodonsBuilder().GetStep(),
            new CrimsonFistsBuilder().GetStep(),
            new DarkAngelsBuilder().GetStep(),
            new FleshTearersBuilder().GetStep(),
            new ImperialFistsBuilder().GetStep(),
            new IronHandsBuilder().GetStep(),
            new MarinesMalevolentBuilder().GetStep(),
            new MinotaursBuilder().GetStep(),
            new RavenGuardBuilder().GetStep(),
            new RedScorpionsBuilder().GetStep(),
            new SalamandersBuilder().GetStep(),
            new SpaceWolvesBuilder().GetStep(),
            new UltramarinesBuilder().GetStep(),
            new WhiteScarsBuilder().GetStep(),
        ];
    }
}
