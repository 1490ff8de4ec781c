/*
 * Power plan state held while the power is bought from its first plan: buying removes that plan
 * and moves on, unbuying goes back to the default state, and removing a plan or starting another
 * upgrade meanwhile throws.
 */
using WH40kCharacterManager.data.dto.power;
using WH40kCharacterManager.data.plans;

namespace WH40kCharacterManager.logic.power.state.plans;

public sealed class UpdateFromPlanToPerformState(ExtendedCharacterPower power, PowerPlansStateContext stateContext)
    : PowerPlansState(power, stateContext)
{
    /// <summary>
    /// No plan may be removed while the upgrade is in progress, so this refuses without showing a
    /// message.
    /// </summary>
    public override bool CanRemovePlan(PowerPlan planToRemove) => false;

    public override IPowerPlansState HandlePowerBought()
    {
        // the power bought is the one the first plan was made for
        PowerPlan performedPlan = Power.Plans.First();
        performedPlan.HandleRemoval();
        PlanManager.RemovePlan(performedPlan);
        // Example: with two plans, buying removes the first and one remains, giving
        // DefaultStateWithPlans; with one plan, NoPlansState follows.
        return Power.Plans.Count == 0
            ? new NoPlansState(Power, StateContext)
            : new DefaultStateWithPlans(Power, StateContext);
    }

    public override IPowerPlansState HandlePowerUnbought() => new DefaultStateWithPlans(Power, StateContext);

    public override IPowerPlansState RemovePlan(PowerPlan planToRemove)
        => throw new InvalidOperationException($"{Power.Name} power is being upgraded from a plan");

    public override IPowerPlansState UpgradeFromPlan()
        => throw new InvalidOperationException($"{Power.Name} power is already in progress of being upgraded from a plan");
}
