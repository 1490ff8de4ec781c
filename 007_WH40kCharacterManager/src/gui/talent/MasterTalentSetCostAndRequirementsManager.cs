/*
 * Supplies the master-mode parts a talent tab is built from. It keeps the change handler and plan
 * manager it is given, and creates master variants of the minimum provider and the requirements
 * provider factory. Both are getter-only initializers, so each is created once per manager and
 * shared by every reader.
 */
using CharacterManagementData.data.dto.talent;
using WH40kCharacterManager.gui.requirements;
using WH40kCharacterManager.logic.character.change;
using WH40kCharacterManager.logic.multiple;
using WH40kCharacterManager.logic.plan;
using WH40kCharacterManager.logic.talent.events;
using WH40kCharacterManager.logic.talent.state.upgrade;

namespace WH40kCharacterManager.gui.talent;

/// <summary>Talents in master mode: anything may be bought or given back, requirements are hidden, no plans for single talents.</summary>
public sealed class MasterTalentSetCostAndRequirementsManager(ICharacterChangeHandler characterChangeHandler, IPlanManager planManager)
    : ITalentSetCostAndRequirementsManager
{
    public ICharacterChangeHandler CharacterChangeHandler { get; } = characterChangeHandler;

    public IPlanManager PlanManager { get; } = planManager;

    public IMinimumForMultipleOptionProvider MinimumForMultipleOptionProvider { get; } = new MasterMinimumForMultipleOptionProvider();

    public IRequirementsProviderFactory RequirementsProviderFactory { get; } = new MasterRequirementsProviderFactory();

    /// <summary>
    /// The notifier is not used: each call returns a new MasterUpgradeState.
    /// </summary>
    public ITalentUpgradeState GetInitialTalentUpgradeState(ITalentUpgradeEventNotifier talentEventNotifier) => new MasterUpgradeState();

    /// <summary>
    /// A single talent never gets a plan here, whatever its count or plans.
    /// </summary>
    public bool GetIfPlanForNonMultipleShouldBeAvailable(IReadOnlyCharacterTalentWithPlans talent) => false;
}
