/*
 * Exposes the lure steps through ICreationStepFactory. It builds each lure once, on the first call
 * to GetSteps, and caches the list for later calls. Each entry comes from a fresh builder's
 * GetStep, so the list order is the order of the builders below.
 */
using System.Collections.Generic;
using CharacterManagementData.logic.creation.step;
using CharacterManagementData.logic.creation.step.factory;

namespace CharacterManagementData.logic.lure;

public sealed class ObrivelLuresFactory : ICreationStepFactory
{
    #region fields

    /// <summary>
    /// Stays null until the first GetSteps call, which fills it; after that, GetSteps returns this
    /// same list instance.
    /// </summary>
    private IReadOnlyList<CommonCreationStepChoicesSet> _lures;

    #endregion

    #region implementation of ICreationStepFactory

    public IReadOnlyList<CommonCreationStepChoicesSet> GetSteps()
    {
        // Checks for null instead of using a flag, so if PrepareLures returns null the build is
        // simply attempted again on the next call.
        if (_lures == null)
        {
            _lures = PrepareLures();
        }

        return _lures;
    }

    #endregion

    #region static methods

    private static IReadOnlyList<CommonCreationStepChoicesSet> PrepareLures()
    {
        // The collection expression builds 27 steps, each from a new builder that is used once.
        // ObrivelHuntedBuilder is listed instead of HuntedBuilder, so the step named "Hunted"
        // comes from the Obrivel variant. Its position, between FreeThinker and
        // HuntedByCrimeBaron, keeps the list roughly alphabetical by lure name, not by class name.
        return
        [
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
            new ObrivelHuntedBuilder().GetStep(),
            new HuntedByCrimeBaronBuilder().GetStep(),
            new ObrivelInsaneBuilder().GetStep(),
            new JudgedAndFoundWantingBuilder().GetStep(),
            new ObrivelMutantBuilder().GetStep(),
            new ObrivelRecidivistBuilder().GetStep(),
            new SeekerOfTruthDestinyBuilder().GetStep(),
            new SeekerOfTruthHorizonsBuilder().GetStep(),
            new ObrivelUnnervingClarityBuilder().GetStep(),
            new WantedFugitiveBuilder().GetStep(),
            new WarriorBuilder().GetStep(),
            new XenoArcanistBuilder().GetStep(),
            new XenoHunterBuilder().GetStep(),
            new XenophileBuilder().GetStep()
        ];
    }

    #endregion
}
