/*
 * Skill plan state entered from DefaultStateWithPlans.UpgradeFromPlan while a rank is bought from
 * the first plan: no plan can be removed and a second upgrade throws until a rank bought or
 * unbought event arrives.
 */
using WH40kCharacterManager.data.dto.skill;
using WH40kCharacterManager.data.plans;

namespace WH40kCharacterManager.logic.skill.state.plan;

public sealed class UpdateFromPlanToPerformState : SkillPlansState
{
    public UpdateFromPlanToPerformState(ExtendedCharacterSkill skill, SkillPlansStateContext stateContext)
        : base(skill, stateContext)
    {
    }

    public override bool CanRemovePlan(SkillPlan planToRemove) => false;

    public override ISkillPlansState HandleRankBought()
    {
        // the rank bought is the one the first plan was made for
        SkillPlan performedPlan = Skill.Plans.First();
        // Unlike DefaultStateWithPlans.HandleRankBought, only this one plan goes and no message is
        // shown. Example: with plans for ranks 3 and 4, buying removes the first, one remains, so
        // DefaultStateWithPlans follows.
        performedPlan.HandleRemoval();
        PlanManager.RemovePlan(performedPlan);
        return Skill.Plans.Count == 0
            ? new NoPlansState(Skill, StateContext)
            : new DefaultStateWithPlans(Skill, StateContext);
    }

    public override ISkillPlansState HandleRankUnbought() => new DefaultStateWithPlans(Skill, StateContext);

    public override ISkillPlansState RemovePlan(SkillPlan planToRemove)
        => throw new InvalidOperationException($"{Skill.Name} skill is being upgraded from a plan");

    public override ISkillPlansState UpgradeFromPlan()
        => throw new InvalidOperationException($"{Skill.Name} skill is already in progress of being upgraded from a plan");
}
