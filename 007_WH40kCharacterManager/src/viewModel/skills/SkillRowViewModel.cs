/*
 * Keeps one skill row in step with the character. Rank changes and new plans pass through two
 * state objects, addition and plans, and each call replaces the state with the one it returns.
 * After a rank change or a new plan, the plan list is asked to re-sort and the view to adjust its
 * plan button. Performing a plan only moves the plan state on and raises PlanUsed for the view.
 */
using WH40kCharacterManager.data.dto.skill;
using WH40kCharacterManager.data.plans;
using WH40kCharacterManager.logic.plan;
using WH40kCharacterManager.logic.skill;
using WH40kCharacterManager.logic.skill.state.addition;
using WH40kCharacterManager.logic.skill.state.plan;

namespace WH40kCharacterManager.viewModel.skills;

/// <summary>A skill's row: a rank bought or given back through its check boxes changes the skill and the character's
/// XP; plans for the next ranks are made here and performed through <see cref="ISkillUpdateEventHandler"/>.</summary>
public sealed class SkillRowViewModel : ISkillUpdateEventHandler
{
    private const int NewPlanPriority = 1;

    private readonly ExtendedCharacterSkill _skill;
    private readonly ISkillSetCostAndRequirementsManager _config;
    private readonly IPlanEventManager _planEventManager;
    private ISkillAdditionState _additionState;
    private ISkillPlansState _planState;

    public event HandleSkillPlanUsed? PlanUsed;
    public event HandleAdjustPlanButtonRequest? AdjustPlanButtonRequested;

    public SkillRowViewModel(ExtendedCharacterSkill skill, ISkillAdditionState additionState, ISkillPlansState planState,
        ISkillSetCostAndRequirementsManager config, IPlanEventManager planEventManager)
    {
        _skill = skill;
        _additionState = additionState;
        _planState = planState;
        _config = config;
        _planEventManager = planEventManager;
        // Registers this row as the skill's update handler, so that calls meant for that handler
        // reach this row.
        _skill.UpdateHandler = this;
    }

    public string Label => _skill.Label;

    public string Aptitudes => $"{_skill.FirstAptitude.Name}, {_skill.SecondAptitude.Name}";

    public bool IsPlanButtonEnabled => _config.ShouldSkillPlanBeAvailable(_skill);

    public void HandleRankBoughtChanged(int xpCost)
    {
        // The sign of the cost gives the direction: a positive cost is a purchase, and any other
        // value is a rank given back.
        bool bought = xpCost > 0;
        _skill.Rank += bought ? 1 : -1;
        _additionState = _additionState.HandleRankChangedOrPlanAdded();
        _planState = bought ? _planState.HandleRankBought() : _planState.HandleRankUnbought();
        // The cost is passed on with its sign, so giving back a rank returns its XP to the
        // character.
        _config.CharacterChangeHandler.HandleXpSpent(xpCost);
        _planEventManager.NotifyPlanSortRequested();
        AdjustPlanButtonRequested?.Invoke();
    }

    public void AddPlan()
    {
        _additionState = _additionState.HandleRankChangedOrPlanAdded();
        _planState = _planState.CreateAndRegisterNewPlan(NewPlanPriority);
        _planEventManager.NotifyPlanSortRequested();
        AdjustPlanButtonRequested?.Invoke();
    }

    public void UpdateFromPlan(int updateNumber)
    {
        _planState = _planState.UpgradeFromPlan();
        PlanUsed?.Invoke();
    }

    public bool TryToRemovePlan(SkillPlan planToRemove)
    {
        // The plan state decides whether this plan may go; when it refuses, the state is left
        // unchanged and false is returned.
        if (!_planState.CanRemovePlan(planToRemove))
        {
            return false;
        }
        _planState = _planState.RemovePlan(planToRemove);
        return true;
    }

    public void HandlePlanRemoved() => AdjustPlanButtonRequested?.Invoke();

    public void RegisterPlan(SkillPlan planToRegister) => _planState.RegisterPlan(planToRegister);

    public void Dispose()
    { /* nothing is subscribed to */ }
}
