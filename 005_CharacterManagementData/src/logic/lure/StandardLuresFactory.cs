/*
 * Supplies the standard lure steps as one read-only list. Each of 27 lure builders is created,
 * asked for its step and dropped, and the resulting list is kept for later calls. The list follows
 * the order written in PrepareLures, which is alphabetical by builder name.
 */
using CharacterManagementData.logic.creation.step;
using CharacterManagementData.logic.creation.step.factory;
using System.Collections.Generic;

namespace CharacterManagementData.logic.lure;

public sealed class StandardLuresFactory : ICreationStepFactory
{
    /// <summary>
    /// Null until the first GetSteps call. After that it holds the same list instance for the life
    /// of this factory.
    /// </summary>
    private IReadOnlyList<CommonCreationStepChoicesSet> _lures;

    public IReadOnlyList<CommonCreationStepChoicesSet> GetSteps()
    {
        // The null check makes building lazy. Constructing the factory does no building, and
        // repeated calls reuse the steps instead of rebuilding them.
        if (_lures == null)
        {
            _lures = PrepareLures();
        }

        return _lures;
    }

    private static IReadOnlyList<CommonCreationStepChoicesSet> PrepareLures()
    {
        // Adding a lure means adding a builder to this literal. Its position here is its position
        // in the returned list.
        return [
            new ArcheotechnologistBuilder().GetStep(),
            new BlessedScarsBuilder().GetStep(),
            new BountyHunterBuilder().GetStep(),
            new CallToWarBuilder().GetStep(),
            new ChasingTheEnemyBuilder().GetStep(),
            new DarkVisionaryBuilder().GetStep(),
            new DeviantPhilosophyBuilder().GetStep(),
            new DutyToHumanityBuilder().GetStep(),
            new DutyToTheDynastyBuilder().GetStep(),
            new DutyToTheThroneBuilder().GetStep(),
            new FatedForGreatnessBuilder().GetStep(),
            new FavoredByTheFaithfulBuilder().GetStep(),
            new FreeThinkerBuilder().GetStep(),
            new HuntedBuilder().GetStep(),
            new HuntedByCrimeBaronBuilder().GetStep(),
            new InsaneBuilder().GetStep(),
            new JudgedAndFoundWantingBuilder().GetStep(),
            new MutantBuilder().GetStep(),
            new RecidivistBuilder().GetStep(),
            new SeekerOfTruthDestinyBuilder().GetStep(),
            new SeekerOfTruthHorizonsBuilder().GetStep(),
            new UnnervingClarityBuilder().GetStep(),
            new WantedFugitiveBuilder().GetStep(),
            new WarriorBuilder().GetStep(),
            new XenoArcanistBuilder().GetStep(),
            new XenoHunterBuilder().GetStep(),
            new XenophileBuilder().GetStep(),
        ];
    }
}
