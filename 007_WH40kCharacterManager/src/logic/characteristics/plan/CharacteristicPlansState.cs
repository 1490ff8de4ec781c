/*
 * Handles a characteristic's plans through state objects. Every operation returns the state to use
 * next, and the shared context record carries the upgrade costs, the maximum, the plan manager and
 * the message displayer. With no plans, nothing can be removed or performed. With plans, only the
 * last one can be removed, and buying an upgrade drops the plans it covers. While a plan is being
 * performed, the next purchase uses up the first plan and a refund returns to the with-plans
 * state. Adding and registering plans work the same in every state, and after any removal the next
 * state depends on how many plans are left.
 */
using WH40kCharacterManager.data.dto;
using WH40kCharacterManager.data.plans;
using WH40kCharacterManager.logic.plan;
using WH40kCharacterManager.message;

namespace WH40kCharacterManager.logic.characteristics.plan;

public sealed record CharacteristicPlansStateContext(IReadOnlyList<int> UpgradeXpCosts, int MaximumUpgrades,
    IPlanManager PlanManager, IMessageDisplayer MessageDisplayer);

public abstract class CharacteristicPlansState : ICharacteristicPlansState
{
    protected CharacteristicPlansState(ExtendedCharacterCharacteristic characteristic, CharacteristicPlansStateContext stateContext)
    {
        Characteristic = characteristic;
        StateContext = stateContext;
    }

    protected ExtendedCharacterCharacteristic Characteristic { get; }

    protected CharacteristicPlansStateContext StateContext { get; }

    protected IPlanManager PlanManager => StateContext.PlanManager;

    /// <summary>
    /// Plans are appended in ascending UpdateNumber order, so the last one is the highest; with no
    /// plans this is the number of upgrades owned. With 2 upgrades owned and plans for 3 and 4,
    /// this gives 4.
    /// </summary>
    private int LastPlannedUpgrade => Characteristic.Plans.LastOrDefault()?.UpdateNumber ?? Characteristic.HowManyUpdates;

    /// <summary>
    /// With a maximum of 4, adding is possible while the last planned upgrade is 3 or lower.
    /// </summary>
    public bool ShouldPlanAdditionBeEnabled => LastPlannedUpgrade < StateContext.MaximumUpgrades;

    public ICharacteristicPlansState CreateAndRegisterNewPlan(int priority)
    {
        // Nothing here checks the maximum; ShouldPlanAdditionBeEnabled is that check. The cost
        // sits at zero-based index updateNumber - 1, so with 2 upgrades owned and no plans this
        // plans upgrade 3 at UpgradeXpCosts[2], and that index must exist.
        int updateNumber = LastPlannedUpgrade + 1;
        CharacteristicPlan newPlan = new(Characteristic, StateContext.UpgradeXpCosts[updateNumber - 1], priority, updateNumber);

        // The plan is appended at the end, which keeps the ascending order that LastPlannedUpgrade
        // relies on.
        Characteristic.Plans.Add(newPlan);
        RegisterPlan(newPlan);

        // Adding a plan in any state moves to the with-plans state, including from the perform
        // state.
        return new CharacteristicDefaultStateWithPlans(Characteristic, StateContext);
    }

    /// <summary>
    /// Only the plan manager learns of the plan; the characteristic's Plans list is left unchanged.
    /// </summary>
    public void RegisterPlan(CharacteristicPlan planToRegister) => PlanManager.AddPlan(planToRegister);

    public abstract ICharacteristicPlansState HandleUpgradeBought();

    public abstract ICharacteristicPlansState HandleUpgradeUnbought();

    public abstract ICharacteristicPlansState UpgradeFromPlan();

    public abstract bool CanRemovePlan(CharacteristicPlan planToRemove);

    public abstract ICharacteristicPlansState RemovePlan(CharacteristicPlan planToRemove);

    protected void RemoveFromPlans(CharacteristicPlan plan)
    {
        plan.HandleRemoval();
        PlanManager.RemovePlan(plan);
    }

    /// <summary>
    /// The choice depends on the count of plans still on the characteristic, so this must be called
    /// after the removal.
    /// </summary>
    protected ICharacteristicPlansState StateAfterPlanRemoval()
        => Characteristic.Plans.Count == 0
            ? new CharacteristicNoPlansState(Characteristic, StateContext)
            : new CharacteristicDefaultStateWithPlans(Characteristic, StateContext);
}

public sealed class CharacteristicNoPlansState : CharacteristicPlansState
{
    public CharacteristicNoPlansState(ExtendedCharacterCharacteristic characteristic, CharacteristicPlansStateContext stateContext)
        : base(characteristic, stateContext)
    {
    }

    public override bool CanRemovePlan(CharacteristicPlan planToRemove) => false;

    /// <summary>
    /// With no plans, buying or unbuying an upgrade has nothing to update.
    /// </summary>
    public override ICharacteristicPlansState HandleUpgradeBought() => this;

    public override ICharacteristicPlansState HandleUpgradeUnbought() => this;

    /// <summary>
    /// This throws, but CanRemovePlan returning false keeps
    /// CharacteristicChangeHandler.TryToRemovePlan from calling it.
    /// </summary>
    public override ICharacteristicPlansState RemovePlan(CharacteristicPlan planToRemove)
        => throw new InvalidOperationException($"{Characteristic.Name} characteristic has no plans to remove");

    public override ICharacteristicPlansState UpgradeFromPlan()
        => throw new InvalidOperationException($"{Characteristic.Name} characteristic has no plans to upgrade from");
}

public sealed class CharacteristicDefaultStateWithPlans : CharacteristicPlansState
{
    public CharacteristicDefaultStateWithPlans(ExtendedCharacterCharacteristic characteristic, CharacteristicPlansStateContext stateContext)
        : base(characteristic, stateContext)
    {
    }

    public override bool CanRemovePlan(CharacteristicPlan planToRemove)
    {
        // plans raise the characteristic upgrade by upgrade, so only the last one can go without breaking the order
        if (ReferenceEquals(Characteristic.Plans.LastOrDefault(), planToRemove))
            return true;

        StateContext.MessageDisplayer.Display($"Only the last plan of {Characteristic.Name} characteristic can be removed");
        return false;
    }

    public override ICharacteristicPlansState HandleUpgradeBought()
    {
        // the upgrade was bought without its plan: plans for upgrades already owned are of no use anymore
        foreach (CharacteristicPlan plan in Characteristic.Plans.Where(p => p.UpdateNumber <= Characteristic.HowManyUpdates).ToList())
        {
            RemoveFromPlans(plan);
            StateContext.MessageDisplayer.Display($"Plan {plan} was removed, since the upgrade has been bought");
        }

        return StateAfterPlanRemoval();
    }

    /// <summary>
    /// A refund keeps every plan, even though the number of owned upgrades drops by one.
    /// </summary>
    public override ICharacteristicPlansState HandleUpgradeUnbought() => this;

    public override ICharacteristicPlansState RemovePlan(CharacteristicPlan planToRemove)
    {
        RemoveFromPlans(planToRemove);
        return StateAfterPlanRemoval();
    }

    /// <summary>
    /// This only enters the perform state; nothing is bought yet.
    /// </summary>
    public override ICharacteristicPlansState UpgradeFromPlan() => new CharacteristicUpdateFromPlanToPerformState(Characteristic, StateContext);
}

public sealed class CharacteristicUpdateFromPlanToPerformState : CharacteristicPlansState
{
    public CharacteristicUpdateFromPlanToPerformState(ExtendedCharacterCharacteristic characteristic, CharacteristicPlansStateContext stateContext)
        : base(characteristic, stateContext)
    {
    }

    /// <summary>
    /// No plan can be removed while a plan is being performed.
    /// </summary>
    public override bool CanRemovePlan(CharacteristicPlan planToRemove) => false;

    public override ICharacteristicPlansState HandleUpgradeBought()
    {
        // the upgrade bought is the one the first plan was made for
        RemoveFromPlans(Characteristic.Plans.First());
        return StateAfterPlanRemoval();
    }

    /// <summary>
    /// A refund while a plan is being performed keeps all plans and returns to the with-plans
    /// state.
    /// </summary>
    public override ICharacteristicPlansState HandleUpgradeUnbought() => new CharacteristicDefaultStateWithPlans(Characteristic, StateContext);

    public override ICharacteristicPlansState RemovePlan(CharacteristicPlan planToRemove)
        => throw new InvalidOperationException($"{Characteristic.Name} characteristic is being upgraded from a plan");

    public override ICharacteristicPlansState UpgradeFromPlan()
        => throw new InvalidOperationException($"{Characteristic.Name} characteristic is already being upgraded from a plan");
}
