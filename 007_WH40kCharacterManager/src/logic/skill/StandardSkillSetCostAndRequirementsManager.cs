/*
 * Skill rules for normal play: a skill's first upgrade state depends on whether it already holds
 * the top rank, and a plan is offered only while the rank reached after all existing plans stays
 * below that top rank.
 */
using CharacterData.data.dto.skill;
using CharacterManagementData.data.dto.skill;
using WH40kCharacterManager.logic.character.change;
using WH40kCharacterManager.logic.multiple;
using WH40kCharacterManager.logic.plan;
using WH40kCharacterManager.logic.skill.events;
using WH40kCharacterManager.logic.skill.state.upgrade;

namespace WH40kCharacterManager.logic.skill;

/// <summary>Skills as a player buys them: the next rank while the XP allows it, nothing below what was saved,
/// plans up to the last rank.</summary>
public sealed class StandardSkillSetCostAndRequirementsManager(ICharacterChangeHandler characterChangeHandler, IPlanManager planManager)
    : ISkillSetCostAndRequirementsManager
{
    /// <summary>
    /// Top rank a skill can reach; both methods compare against it.
    /// </summary>
    private const int MaximumRank = 4;

    public ICharacterChangeHandler CharacterChangeHandler { get; } = characterChangeHandler;

    public IPlanManager PlanManager { get; } = planManager;

    public IMinimumForMultipleOptionProvider MinimumForMultipleOptionProvider { get; } = new StandardMinimumForMultipleOptionProvider();

    public ISkillUpgradeState GetInitialSkillUpgradeState(IReadOnlyCharacterSkill skill, ISkillUpgradeEventNotifier eventNotifier,
        IReadOnlyList<int> xpCosts)
        => skill.Rank == MaximumRank
            ? new MaxRankAcquiredState(eventNotifier, xpCosts)
            : new UpgradePossibleState(eventNotifier, skill.Rank, xpCosts);

    /// <summary>
    /// The last plan is taken as the highest planned rank, since plans go up rank by rank. Example:
    /// rank 2 with plans for 3 and 4 gives 4, so false; rank 3 with no plans gives 3, so true.
    /// </summary>
    public bool ShouldSkillPlanBeAvailable(IReadOnlyCharacterSkillWithPlans skill)
        => (skill.Plans.Count > 0 ? skill.Plans[skill.Plans.Count - 1].Rank : skill.Rank) < MaximumRank;
}
