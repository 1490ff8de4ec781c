/*
 * Base for a skill's plan states, holding the skill and a shared context that supplies the
 * per-rank XP costs, the plan manager and the message displayer. Creating and registering plans
 * works the same in every state. Rank purchase, plan removal and upgrading from a plan are left to
 * subclasses, and each operation returns the state the caller should use next.
 */
using System.Collections.Generic;
using System.Linq;
using WH40kCharacterManager.data.dto.skill;
using WH40kCharacterManager.data.plans;
using WH40kCharacterManager.logic.plan;
using WH40kCharacterManager.message;

namespace WH40kCharacterManager.logic.skill.state.plan
{
    public abstract class SkillPlansState : ISkillPlansState
    {
        protected SkillPlansState(ExtendedCharacterSkill skill, SkillPlansStateContext stateContext)
        {
            Skill = skill;
            StateContext = stateContext;
        }

        protected ExtendedCharacterSkill Skill
        {
            get;
        }

        protected SkillPlansStateContext StateContext
        {
            get;
        }

        protected IReadOnlyList<int> RankXpCosts
        {
            get
            {
                return StateContext.RankXpCosts;
            }
        }

        protected IPlanManager PlanManager
        {
            get
            {
                return StateContext.PlanManager;
            }
        }

        protected IMessageDisplayer MessageDisplayer
        {
            get
            {
                return StateContext.MessageDisplayer;
            }
        }

        public ISkillPlansState CreateAndRegisterNewPlan(int priority)
        {
            SkillPlan? lastPlan = Skill.Plans.LastOrDefault();
            // The new plan targets one rank above the last planned rank, or above the current rank
            // when no plan exists. For example, a rank-2 skill with plans up to rank 3 gets a
            // rank-4 plan.
            int rankFromTalent = lastPlan is null ? Skill.Rank + 1 : lastPlan.Rank + 1;
            int targetRank = rankFromTalent;
            // RankXpCosts is indexed by rank minus one, so a rank-4 plan costs RankXpCosts[3], and
            // the caller must keep the target rank within the list.
            int xpCost = RankXpCosts[targetRank - 1];

            var newPlan = new SkillPlan(Skill, xpCost, priority, targetRank);

            // The plan is stored on the skill before the plan manager learns of it, and the state
            // then becomes DefaultStateWithPlans because at least one plan now exists.
            Skill.Plans.Add(newPlan);
            RegisterPlan(newPlan);

            return new DefaultStateWithPlans(Skill, StateContext);
        }

        public void RegisterPlan(SkillPlan planToRegister)
        {
            PlanManager.AddPlan(planToRegister);
        }

        public abstract ISkillPlansState HandleRankBought();

        public abstract ISkillPlansState HandleRankUnbought();

        public abstract ISkillPlansState RemovePlan(SkillPlan planToRemove);

        public abstract ISkillPlansState UpgradeFromPlan();

        public abstract bool CanRemovePlan(SkillPlan planToRemove);
    }
}
