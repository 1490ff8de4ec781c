/*
 * The plan state of a power with no plans: removal is refused, buying or unbuying leaves the state
 * unchanged, and asking to remove a plan or upgrade from one throws InvalidOperationException.
 */
using WH40kCharacterManager.data.dto.power;
using WH40kCharacterManager.data.plans;

namespace WH40kCharacterManager.logic.power.state.plans;

public sealed class NoPlansState(ExtendedCharacterPower power, PowerPlansStateContext stateContext)
    : PowerPlansState(power, stateContext)
{
    public override bool CanRemovePlan(PowerPlan planToRemove) => false;

    public override IPowerPlansState HandlePowerBought() => this;

    public override IPowerPlansState HandlePowerUnbought() => this;

    /// <summary>
    /// CanRemovePlan answers false in this state, so reaching this call throws.
    /// </summary>
    public override IPowerPlansState RemovePlan(PowerPlan planToRemove)
        => throw new InvalidOperationException($"{Power.Name} power has no plans to remove");

    public override IPowerPlansState UpgradeFromPlan()
        => throw new InvalidOperationException($"{Power.Name} power has no plans to upgrade from");
}
