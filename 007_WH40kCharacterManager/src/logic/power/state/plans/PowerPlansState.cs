/*
 * Base for the plan states of one power. Subclasses decide removal, buying, unbuying and
 * upgrading, while this class creates new plans, numbers them and hands them to the plan manager.
 * The plan manager and message displayer are read from the shared state context on each access,
 * not kept here.
 */
using WH40kCharacterManager.data.dto.power;
using WH40kCharacterManager.data.plans;
using WH40kCharacterManager.logic.plan;
using WH40kCharacterManager.message;

namespace WH40kCharacterManager.logic.power.state.plans;

public abstract class PowerPlansState(ExtendedCharacterPower power, PowerPlansStateContext stateContext) : IPowerPlansState
{
    protected ExtendedCharacterPower Power { get; } = power;
    protected PowerPlansStateContext StateContext { get; } = stateContext;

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

    public abstract bool CanRemovePlan(PowerPlan planToRemove);

    public IPowerPlansState CreateAndRegisterNewPlan(int priority)
    {
        if (!PlanManager.ShowPlansTab) // master mode keeps no plans
        {
            MessageDisplayer.Display(MessageType.PLANS_UNAVAILABLE_MASTER_MODE_WARNING);
            return this;
        }

        PowerPlan? lastPlan = Power.Plans.LastOrDefault();
        // Numbering continues from the last plan, or from the owned count when there is none:
        // HowMany 2 with no plans gives update 3, and a last plan numbered 3 gives 4.
        int updateNumber = lastPlan is null ? Power.HowMany + 1 : lastPlan.UpdateNumber + 1;

        PowerPlan newPlan = PowerPlan.CreateNew(Power, priority, updateNumber);
        // The plan is stored on the power before the manager is told about it, and the state then
        // becomes DefaultStateWithPlans.
        Power.Plans.Add(newPlan);
        RegisterPlan(newPlan);
        return new DefaultStateWithPlans(Power, StateContext);
    }

    public void RegisterPlan(PowerPlan planToRegister)
    {
        PlanManager.AddPlan(planToRegister);
    }

    public abstract IPowerPlansState HandlePowerBought();

    public abstract IPowerPlansState HandlePowerUnbought();

    public abstract IPowerPlansState RemovePlan(PowerPlan planToRemove);

    public abstract IPowerPlansState UpgradeFromPlan();
}
