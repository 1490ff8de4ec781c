/*
 * Plan state for a power. Every operation except CanRemovePlan and RegisterPlan returns the state
 * to use afterwards, so callers must keep the returned value.
 */
using WH40kCharacterManager.data.plans;

namespace WH40kCharacterManager.logic.power.state.plans;

public interface IPowerPlansState
{
    IPowerPlansState UpgradeFromPlan();
    IPowerPlansState HandlePowerBought();
    IPowerPlansState HandlePowerUnbought();
    bool CanRemovePlan(PowerPlan planToRemove);
    IPowerPlansState RemovePlan(PowerPlan planToRemove);
    IPowerPlansState CreateAndRegisterNewPlan(int priority);
    void RegisterPlan(PowerPlan planToRegister);
}
