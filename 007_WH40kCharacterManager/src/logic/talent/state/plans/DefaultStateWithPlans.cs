using WH40kCharacterManager.data.dto.talent;
using WH40kCharacterManager.data.plans;

namespace WH40kCharacterManager.logic.talent.state.plans;

public sealed class DefaultStateWithPlans : SomePlansState
{
    public DefaultStateWithPlans(ITalentWithXpCost<ExtendedCharacterTalent> talent,
        TalentPlansStateContext stateContext)
        : base(talent, stateContext)
    {
    }

    protected override void ShowUpgradeAdditionalMessageIfNecessary()
    {
        // the cost may have changed since the plan was made (e.g. aptitudes gained or lost)
        TalentPlan plan = Plans.First();
        if (plan.Xp != Talent.XpCost)
        {
            StateContext.MessageDisplayer.Display(
                $"{Talent.Details.Name} talent now costs {Talent.XpCost} XP instead of the {plan.Xp} XP planned");
        }
    }
}
