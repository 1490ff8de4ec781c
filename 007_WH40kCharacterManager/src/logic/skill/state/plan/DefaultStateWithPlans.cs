using WH40kCharacterManager.data.dto.skill;
using WH40kCharacterManager.data.plans;

namespace WH40kCharacterManager.logic.skill.state.plan;

public sealed class DefaultStateWithPlans : SkillPlansState
{
    public DefaultStateWithPlans(ExtendedCharacterSkill skill, SkillPlansStateContext stateContext)
        : base(skill, stateContext)
    {
    }

    public override bool CanRemovePlan(SkillPlan planToRemove)
    {
        // plans raise the skill rank by rank, so only the last one can go without breaking the order
        if (ReferenceEquals(Skill.Plans.LastOrDefault(), planToRemove))
            return true;

        MessageDisplayer.Display($"Only the last plan of {Skill.Name} skill can be removed");
        return false;
    }

    public override ISkillPlansState HandleRankBought()
    {
        // the rank was bought without its plan: plans for ranks already owned are of no use anymore
        List<SkillPlan> plansDone = Skill.Plans.Where(plan => plan.Rank <= Skill.Rank).ToList();
        foreach (SkillPlan plan in plansDone)
        {
            RemoveFromPlans(plan);
            MessageDisplayer.Display($"Plan {plan} was removed, since the rank has been bought");
        }

        return Skill.Plans.Count == 0 ? new NoPlansState(Skill, StateContext) : this;
    }

    public override ISkillPlansState HandleRankUnbought() => this;

    public override ISkillPlansState RemovePlan(SkillPlan planToRemove)
    {
        RemoveFromPlans(planToRemove);
        return Skill.Plans.Count == 0 ? new NoPlansState(Skill, StateContext) : this;
    }

    public override ISkillPlansState UpgradeFromPlan() => new UpdateFromPlanToPerformState(Skill, StateContext);

    private void RemoveFromPlans(SkillPlan plan)
    {
        plan.HandleRemoval();
        PlanManager.RemovePlan(plan);
    }
}
