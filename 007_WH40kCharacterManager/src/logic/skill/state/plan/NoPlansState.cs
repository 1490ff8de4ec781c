/*
 * Skill plan state for a skill without plans: buying or unbuying a rank changes nothing, no plan
 * can be removed, and removing or upgrading from a plan throws, so callers must check first.
 */
using WH40kCharacterManager.data.dto.skill;
using WH40kCharacterManager.data.plans;

namespace WH40kCharacterManager.logic.skill.state.plan;

public sealed class NoPlansState : SkillPlansState
{
    public NoPlansState(ExtendedCharacterSkill skill, SkillPlansStateContext stateContext)
        : base(skill, stateContext)
    {
    }

    /// <summary>
    /// Refuses silently, with no message shown.
    /// </summary>
    public override bool CanRemovePlan(SkillPlan planToRemove) => false;

    public override ISkillPlansState HandleRankBought() => this;

    public override ISkillPlansState HandleRankUnbought() => this;

    public override ISkillPlansState RemovePlan(SkillPlan planToRemove)
        => throw new InvalidOperationException($"{Skill.Name} skill has no plans to remove");

    public override ISkillPlansState UpgradeFromPlan()
        => throw new InvalidOperationException($"{Skill.Name} skill has no plans to upgrade from");
}
