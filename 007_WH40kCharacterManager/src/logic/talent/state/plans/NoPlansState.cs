/*
 * Talent plan state for a talent without plans; it keeps the talent and the shared context only so
 * that adding a plan can start the plan list.
 */
using WH40kCharacterManager.data.dto.talent;
using WH40kCharacterManager.data.plans;

namespace WH40kCharacterManager.logic.talent.state.plans;

public sealed class NoPlansState : ITalentPlansState
{
    private readonly ITalentWithXpCost<ExtendedCharacterTalent> _talent;
    private readonly TalentPlansStateContext _stateContext;

    public NoPlansState(ITalentWithXpCost<ExtendedCharacterTalent> talent, TalentPlansStateContext stateContext)
    {
        _talent = talent;
        _stateContext = stateContext;
    }

    /// <summary>
    /// Upgrading or removing needs a plan, so both throw; callers check CanRemovePlan, which is
    /// always false here.
    /// </summary>
    public ITalentPlansState UpgradeFromPlan()
        => throw new InvalidOperationException($"{_talent.Details.Name} talent has no plans to upgrade from");

    public ITalentPlansState HandleTalentBought() => this;

    public ITalentPlansState HandleTalentUnbought() => this;

    public bool CanRemovePlan(TalentPlan planToRemove) => false;

    public ITalentPlansState RemovePlan(TalentPlan planToRemove)
        => throw new InvalidOperationException($"{_talent.Details.Name} talent has no plans to remove");

    /// <summary>
    /// Shares the creation logic with SomePlansState; in master mode this same state comes back
    /// unchanged.
    /// </summary>
    public ITalentPlansState CreateAndRegisterNewPlan(int priority)
        => SomePlansState.AddNewPlan(this, _talent, _stateContext, priority);

    public void RegisterPlan(TalentPlan planToRegister) => _stateContext.PlanManager.AddPlan(planToRegister);
}
