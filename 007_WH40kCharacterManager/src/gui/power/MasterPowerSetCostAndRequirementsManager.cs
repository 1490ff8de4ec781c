/*
 * Supplies the master-mode parts a power tab is built from. It keeps the change handler and plan
 * manager it is given, and creates master variants of the minimum provider and the requirements
 * provider factory. Those two are property initializers with getters only, so each is created once
 * per manager and the same instance is returned on every read.
 */
using CharacterManagementData.data.dto.power;
using WH40kCharacterManager.gui.requirements;
using WH40kCharacterManager.logic.character.change;
using WH40kCharacterManager.logic.multiple;
using WH40kCharacterManager.logic.plan;
using WH40kCharacterManager.logic.power.events;
using WH40kCharacterManager.logic.power.state.upgrade;

namespace WH40kCharacterManager.gui.power;

/// <summary>Powers in master mode: anything may be bought or unbought, requirements are hidden, no plans for single powers.</summary>
public sealed class MasterPowerSetCostAndRequirementsManager(ICharacterChangeHandler characterChangeHandler, IPlanManager planManager)
    : IPowerSetCostAndRequirementsManager
{
    public ICharacterChangeHandler CharacterChangeHandler { get; } = characterChangeHandler;

    public IPlanManager PlanManager { get; } = planManager;

    public IMinimumForMultipleOptionProvider MinimumForMultipleOptionProvider { get; } = new MasterMinimumForMultipleOptionProvider();

    public IRequirementsProviderFactory RequirementsProviderFactory { get; } = new MasterRequirementsProviderFactory();

    /// <summary>
    /// The notifier is not used: a new MasterUpgradeState is returned on each call, with nothing to
    /// notify.
    /// </summary>
    public IPowerUpgradeState GetInitialPowerUpgradeState(IPowerUpgradeEventNotifier eventNotifier) => new MasterUpgradeState();

    /// <summary>
    /// A single power never gets a plan here, whatever its count or existing plans.
    /// </summary>
    public bool GetIfPlanForNonMultipleShouldBeAvailable(IReadOnlyCharacterPowerWithPlans power) => false;
}
