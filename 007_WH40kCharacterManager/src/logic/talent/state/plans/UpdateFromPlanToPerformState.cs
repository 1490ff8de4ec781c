/*
 * Plan state used while an upgrade from a plan is under way. Another UpgradeFromPlan call throws
 * InvalidOperationException naming the talent, and no extra upgrade message is shown.
 */
using WH40kCharacterManager.data.dto.talent;

namespace WH40kCharacterManager.logic.talent.state.plans;

public sealed class UpdateFromPlanToPerformState : SomePlansState
{
    public UpdateFromPlanToPerformState(ITalentWithXpCost<ExtendedCharacterTalent> talent,
        TalentPlansStateContext stateContext)
        : base(talent, stateContext)
    {
    }

    public override ITalentPlansState UpgradeFromPlan()
    {
        throw new InvalidOperationException($"{Talent} talent is already in progress of being upgraded from a plan");
    }

    protected override void ShowUpgradeAdditionalMessageIfNecessary()
    {
    }
}
