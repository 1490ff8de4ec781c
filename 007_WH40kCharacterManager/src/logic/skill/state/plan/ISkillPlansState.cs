/*
 * Plan state for a skill. Buying and unbuying ranks, upgrading from a plan, and removing or
 * creating plans each return the next state. CanRemovePlan checks a removal first, and
 * RegisterPlan returns nothing.
 */
using WH40kCharacterManager.data.plans;

namespace WH40kCharacterManager.logic.skill.state.plan;

public interface ISkillPlansState
{
    ISkillPlansState HandleRankBought();
    ISkillPlansState HandleRankUnbought();
    ISkillPlansState UpgradeFromPlan();
    bool CanRemovePlan(SkillPlan planToRemove);
    ISkillPlansState RemovePlan(SkillPlan planToRemove);
    ISkillPlansState CreateAndRegisterNewPlan(int priority);
    void RegisterPlan(SkillPlan planToRegister);
}
