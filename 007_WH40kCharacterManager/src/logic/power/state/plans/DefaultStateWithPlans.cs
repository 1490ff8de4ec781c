using WH40kCharacterManager.data.dto.power;
using WH40kCharacterManager.data.plans;

namespace WH40kCharacterManager.logic.power.state.plans;

public sealed class DefaultStateWithPlans(ExtendedCharacterPower power, PowerPlansStateContext stateContext)
    : PowerPlansState(power, stateContext)
{
    public override bool CanRemovePlan(PowerPlan planToRemove)
    {
        // plans upgrade the power one after another, so only the last one can go without breaking the order
        if (ReferenceEquals(Power.Plans.LastOrDefault(), planToRemove))
            return true;

        MessageDisplayer.Display($"Only the last plan of {Power.Name} power can be removed");
        return false;
    }

    public override IPowerPlansState HandlePowerBought()
    {
        // the power was bought without its plan: plans for updates already owned are of no use anymore
        List<PowerPlan> plansDone = Power.Plans.Where(plan => plan.UpdateNumber <= Power.HowMany).ToList();
        foreach (PowerPlan plan in plansDone)
        {
            RemoveFromPlans(plan);
            MessageDisplayer.Display($"Plan {plan} was removed, since the power has been bought");
        }

        return Power.Plans.Count == 0 ? new NoPlansState(Power, StateContext) : this;
    }

    public override IPowerPlansState HandlePowerUnbought() => this;

    public override IPowerPlansState RemovePlan(PowerPlan planToRemove)
    {
        RemoveFromPlans(planToRemove);
        return Power.Plans.Count == 0 ? new NoPlansState(Power, StateContext) : this;
    }

    public override IPowerPlansState UpgradeFromPlan() => new UpdateFromPlanToPerformState(Power, StateContext);

    private void RemoveFromPlans(PowerPlan plan)
    {
        plan.HandleRemoval();
        PlanManager.RemovePlan(plan);
    }
}
