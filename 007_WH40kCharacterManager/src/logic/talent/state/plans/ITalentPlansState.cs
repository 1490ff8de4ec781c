/*
 * Plan state for a talent. Every operation except CanRemovePlan and RegisterPlan returns the state
 * to use afterwards, so callers must keep the returned value.
 */
using WH40kCharacterManager.data.plans;

namespace WH40kCharacterManager.logic.talent.state.plans;

public interface ITalentPlansState
{
    ITalentPlansState UpgradeFromPlan();
    ITalentPlansState HandleTalentBought();
    ITalentPlansState HandleTalentUnbought();
    bool CanRemovePlan(TalentPlan planToRemove);
    ITalentPlansState RemovePlan(TalentPlan planToRemove);
    ITalentPlansState CreateAndRegisterNewPlan(int priority);
    void RegisterPlan(TalentPlan planToRegister);
}
