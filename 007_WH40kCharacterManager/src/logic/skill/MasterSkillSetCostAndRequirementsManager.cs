/*
 * Skill rules for master mode: every skill starts in MasterUpgradeState whatever its rank, XP
 * costs or notifier, and no skill is ever offered a plan.
 */
using CharacterData.data.dto.skill;
using CharacterManagementData.data.dto.skill;
using WH40kCharacterManager.logic.character.change;
using WH40kCharacterManager.logic.multiple;
using WH40kCharacterManager.logic.plan;
using WH40kCharacterManager.logic.skill.events;
using WH40kCharacterManager.logic.skill.state.upgrade;

namespace WH40kCharacterManager.logic.skill;

/// <summary>Skills in master mode: any rank may be given or taken away whatever the XP, no plans.</summary>
public sealed class MasterSkillSetCostAndRequirementsManager(ICharacterChangeHandler characterChangeHandler, IPlanManager planManager)
    : ISkillSetCostAndRequirementsManager
{
    /// <summary>
    /// Both handlers are stored as given and are only exposed through the interface properties.
    /// </summary>
    public ICharacterChangeHandler CharacterChangeHandler { get; } = characterChangeHandler;

    public IPlanManager PlanManager { get; } = planManager;

    /// <summary>
    /// A fresh provider is made for each manager instance and kept for its lifetime.
    /// </summary>
    public IMinimumForMultipleOptionProvider MinimumForMultipleOptionProvider { get; } = new MasterMinimumForMultipleOptionProvider();

    public ISkillUpgradeState GetInitialSkillUpgradeState(IReadOnlyCharacterSkill skill, ISkillUpgradeEventNotifier eventNotifier,
        IReadOnlyList<int> xpCosts) => new MasterUpgradeState();

    /// <summary>
    /// Returns false for every skill, so plans are never offered in this mode.
    /// </summary>
    public bool ShouldSkillPlanBeAvailable(IReadOnlyCharacterSkillWithPlans skill) => false;
}
