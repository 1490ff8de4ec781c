using CharacterManagementData.data.dto.talent;
using WH40kCharacterManager.gui.requirements;
using WH40kCharacterManager.logic.character.change;
using WH40kCharacterManager.logic.multiple;
using WH40kCharacterManager.logic.plan;
using WH40kCharacterManager.logic.talent.events;
using WH40kCharacterManager.logic.talent.state.upgrade;

namespace WH40kCharacterManager.gui.talent;

/// <summary>Talents as a player buys them: requirements and XP checked and shown, nothing below what was saved,
/// a plan for a single talent only while it is neither bought nor planned.</summary>
public sealed class StandardTalentSetCostAndRequirementsManager(ICharacterChangeHandler characterChangeHandler, IPlanManager planManager)
    : ITalentSetCostAndRequirementsManager
{
    public ICharacterChangeHandler CharacterChangeHandler { get; } = characterChangeHandler;

    public IPlanManager PlanManager { get; } = planManager;

    public IMinimumForMultipleOptionProvider MinimumForMultipleOptionProvider { get; } = new StandardMinimumForMultipleOptionProvider();

    public IRequirementsProviderFactory RequirementsProviderFactory { get; } = new StandardRequirementsProviderFactory();

    public ITalentUpgradeState GetInitialTalentUpgradeState(ITalentUpgradeEventNotifier talentEventNotifier)
        => new UninitializedUpgradeState(talentEventNotifier);

    public bool GetIfPlanForNonMultipleShouldBeAvailable(IReadOnlyCharacterTalentWithPlans talent)
        => talent.HowMany == 0 && talent.Plans.Count == 0;
}
