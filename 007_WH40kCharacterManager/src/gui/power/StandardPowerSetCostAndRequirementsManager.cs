using CharacterManagementData.data.dto.power;
using WH40kCharacterManager.gui.requirements;
using WH40kCharacterManager.logic.character.change;
using WH40kCharacterManager.logic.multiple;
using WH40kCharacterManager.logic.plan;
using WH40kCharacterManager.logic.power.events;
using WH40kCharacterManager.logic.power.state.upgrade;

namespace WH40kCharacterManager.gui.power;

/// <summary>Powers as a player buys them: requirements and XP checked and shown, nothing below what was saved,
/// a plan for a single power only while it is neither bought nor planned.</summary>
public sealed class StandardPowerSetCostAndRequirementsManager(ICharacterChangeHandler characterChangeHandler, IPlanManager planManager)
    : IPowerSetCostAndRequirementsManager
{
    public ICharacterChangeHandler CharacterChangeHandler { get; } = characterChangeHandler;

    public IPlanManager PlanManager { get; } = planManager;

    public IMinimumForMultipleOptionProvider MinimumForMultipleOptionProvider { get; } = new StandardMinimumForMultipleOptionProvider();

    public IRequirementsProviderFactory RequirementsProviderFactory { get; } = new StandardRequirementsProviderFactory();

    public IPowerUpgradeState GetInitialPowerUpgradeState(IPowerUpgradeEventNotifier eventNotifier)
        => new UnitizializedUpgradeState(eventNotifier);

    public bool GetIfPlanForNonMultipleShouldBeAvailable(IReadOnlyCharacterPowerWithPlans power)
        => power.HowMany == 0 && power.Plans.Count == 0;
}
