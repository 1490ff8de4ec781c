/*
 * Base of talent plan states that work on the talent's plan list, read live from its details.
 * Buying drops every plan for an update already owned, removing or unbuying returns a fresh
 * DefaultStateWithPlans or NoPlansState chosen by the plans left, and upgrading runs a subclass
 * hook before entering UpdateFromPlanToPerformState.
 */
using WH40kCharacterManager.data.dto.talent;
using WH40kCharacterManager.data.plans;
using WH40kCharacterManager.message;

namespace WH40kCharacterManager.logic.talent.state.plans;

public abstract class SomePlansState : ITalentPlansState
{
    protected SomePlansState(ITalentWithXpCost<ExtendedCharacterTalent> talent, TalentPlansStateContext stateContext)
    {
        Talent = talent;
        StateContext = stateContext;
    }

    protected ITalentWithXpCost<ExtendedCharacterTalent> Talent { get; }

    protected TalentPlansStateContext StateContext { get; }

    protected List<TalentPlan> Plans => Talent.Details.Plans;

    public virtual ITalentPlansState UpgradeFromPlan()
    {
        ShowUpgradeAdditionalMessageIfNecessary();
        return new UpdateFromPlanToPerformState(Talent, StateContext);
    }

    public ITalentPlansState HandleTalentBought()
    {
        // whether bought from its plan or not, plans for updates already owned are of no use anymore
        foreach (TalentPlan plan in Plans.Where(plan => plan.UpdateNumber <= Talent.Details.HowMany).ToList())
        {
            plan.HandleRemoval();
            StateContext.PlanManager.RemovePlan(plan);
        }

        return Plans.Count == 0 ? new NoPlansState(Talent, StateContext) : new DefaultStateWithPlans(Talent, StateContext);
    }

    public ITalentPlansState HandleTalentUnbought() => new DefaultStateWithPlans(Talent, StateContext);

    public bool CanRemovePlan(TalentPlan planToRemove)
    {
        // plans upgrade the talent one after another, so only the last one can go without breaking the order
        if (ReferenceEquals(Plans.LastOrDefault(), planToRemove))
            return true;

        StateContext.MessageDisplayer.Display($"Only the last plan of {Talent.Details.Name} talent can be removed");
        return false;
    }

    public ITalentPlansState RemovePlan(TalentPlan planToRemove)
    {
        // The plan is removed as given; the last-plan rule is applied only in CanRemovePlan.
        planToRemove.HandleRemoval();
        StateContext.PlanManager.RemovePlan(planToRemove);
        return Plans.Count == 0 ? new NoPlansState(Talent, StateContext) : new DefaultStateWithPlans(Talent, StateContext);
    }

    public ITalentPlansState CreateAndRegisterNewPlan(int priority) => AddNewPlan(this, Talent, StateContext, priority);

    /// <summary>
    /// Hands an existing plan to the plan manager only; unlike AddNewPlan, it does not put it on
    /// the talent's plan list.
    /// </summary>
    public void RegisterPlan(TalentPlan planToRegister) => StateContext.PlanManager.AddPlan(planToRegister);

    protected abstract void ShowUpgradeAdditionalMessageIfNecessary();

    internal static ITalentPlansState AddNewPlan(ITalentPlansState current, ITalentWithXpCost<ExtendedCharacterTalent> talent,
        TalentPlansStateContext stateContext, int priority)
    {
        if (!stateContext.PlanManager.ShowPlansTab) // master mode keeps no plans
        {
            stateContext.MessageDisplayer.Display(MessageType.PLANS_UNAVAILABLE_MASTER_MODE_WARNING);
            return current;
        }

        TalentPlan? lastPlan = talent.Details.Plans.LastOrDefault();
        // Each plan targets the next update: with HowMany 1 and no plans the new plan gets 2, and
        // with a last plan at 3 it gets 4.
        int updateNumber = lastPlan is null ? talent.Details.HowMany + 1 : lastPlan.UpdateNumber + 1;

        // The current XP cost is stored in the plan, so DefaultStateWithPlans can later report a
        // changed cost.
        TalentPlan newPlan = TalentPlan.CreateNew(talent.Details, talent.XpCost, priority, updateNumber);
        talent.Details.Plans.Add(newPlan);
        stateContext.PlanManager.AddPlan(newPlan);
        return new DefaultStateWithPlans(talent, stateContext);
    }
}
