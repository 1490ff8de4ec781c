/*
 * Supplies the list of regiment-type steps, building it on the first request and returning the
 * same list afterwards. Each of the eighteen builders is created, asked for its step once and then
 * dropped, and the list keeps the order written in PrepareRegimentTypes.
 */
using System.Collections.Generic;
using CharacterManagementData.logic.creation.step;
using CharacterManagementData.logic.creation.step.factory;

namespace CharacterManagementData.logic.regimentType;

public sealed class RegimentTypesFactory : ICreationStepFactory
{
    private IReadOnlyList<CommonCreationStepChoicesSet>? _regimentTypes;

    public IReadOnlyList<CommonCreationStepChoicesSet> GetSteps()
    {
        // The null check makes the cache lazy: the first GetSteps call pays for building every
        // step, and later calls return the stored list without calling any builder again.
        if (_regimentTypes == null)
        {
            _regimentTypes = PrepareRegimentTypes();
        }
        return _regimentTypes;
    }
    
    /// <summary>
    /// Static, since it reads no instance state.
    /// </summary>
    private static IReadOnlyList<CommonCreationStepChoicesSet> PrepareRegimentTypes()
    {
        return
        [
            new ArmouredRegimentBuilder().GetStep(),
            new ArtilleryRegimentBuilder().GetStep(),
            new CloseAssaultRegimentBuilder().GetStep(),
            new DropTroopsBuilder().GetStep(),
            new GrenadiersBuilder().GetStep(),
            new GuerrillaRegimentBuilder().GetStep(),
            new HeavyReconnaissanceRegimentBuilderr().GetStep(),
            new HunterKillerBuilder().GetStep(),
            new LightInfantryBuilder().GetStep(),
            new LineInfantryBuilder().GetStep(),
            new MechanisedInfantryBuilder().GetStep(),
            new MechanisedReconnaissanceRegimentBuilder().GetStep(),
            new RapidReconnaissanceRegimentBuilder().GetStep(),
            new ReconnaissanceRegimentBuilder().GetStep(),
            new RoughRiderRegimentBuilder().GetStep(),
            new SalvageAndRecoveryRegimentBuilder().GetStep(),
            new SiegeInfantryBuilder().GetStep(),
            new SuperHeavyArmouredRegimentBuilder().GetStep()
        ];   
    }
}
