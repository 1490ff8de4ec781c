/*
 * One power row. It keeps three state objects (addition, plans and upgrade), each replaced by what
 * its handler returns, and it also acts as the power's update handler. Changing how many of the
 * power are bought updates, in this order, the upgrade state (with the XP that would remain), the
 * addition state, the power's count, the plans state, and finally the XP charge. Plans are
 * created, used and removed through the plans state, and the view is asked to adjust its plan
 * button. On a components refresh notice, the upgrade state is re-evaluated against the
 * requirements data.
 */
using CharacterManagementData.data.dto.power;
using CharacterManagementData.logic;
using WH40kCharacterManager.data.dto.power;
using WH40kCharacterManager.data.plans;
using WH40kCharacterManager.gui.power;
using WH40kCharacterManager.logic.character.change;
using WH40kCharacterManager.logic.plan;
using WH40kCharacterManager.logic.power.events;
using WH40kCharacterManager.logic.power.state.addition;
using WH40kCharacterManager.logic.power.state.plans;
using WH40kCharacterManager.logic.power.state.upgrade;

namespace WH40kCharacterManager.viewModel.power;

/// <summary>One power of the powers tab: buying and unbuying it (XP through the cost manager's change handler),
/// its upgrade state (requirements and XP, told through the power's event manager) and its plans.</summary>
public sealed class PowerRowViewModel : IPowerUpdateEventHandler
{
    /// <summary>
    /// The priority given to every plan this row creates.
    /// </summary>
    private const int NewPlanPriority = 1;

    private readonly ExtendedCharacterPower _power;
    private readonly IRequirementsDataSource _requirementsDataSource;
    private readonly ICharacterChangeEventManager _characterChangeEventManager;
    private readonly IPowerSetCostAndRequirementsManager _costAndRequirementsManager;
    private readonly IPlanEventManager _planEventManager;
    private IPowerAdditionState _additionState;
    private IPowerPlansState _plansState;
    private IPowerUpgradeState _upgradeState;

    public event HandlePowerPlanUsed? PlanUsed;
    public event HandleAdjustPlanButtonRequest? AdjustPlanButtonRequested;

    public PowerRowViewModel(ExtendedCharacterPower power, IPowerAdditionState additionState,
        IRequirementsDataSource requirementsDataSource, ICharacterChangeEventManager characterChangeEventManager,
        IPowerSetCostAndRequirementsManager costAndRequirementsManager, IPowerPlansState plansState,
        PowerEventManager powerEventManager, IPlanEventManager planEventManager)
    {
        _power = power;
        _additionState = additionState;
        _requirementsDataSource = requirementsDataSource;
        _characterChangeEventManager = characterChangeEventManager;
        _costAndRequirementsManager = costAndRequirementsManager;
        _plansState = plansState;
        _planEventManager = planEventManager;
        // The upgrade state starts from the cost manager and is bound to this power's event
        // manager; Initialize must run before it reflects the power.
        _upgradeState = costAndRequirementsManager.GetInitialPowerUpgradeState(powerEventManager);

        // Registers this row as the power's update handler, so the power reports its updates to
        // this object.
        _power.UpdateHandler = this;
        _characterChangeEventManager.CharacterComponentsMayNeedRefresh += HandleComponentsMayNeedRefresh;
    }

    public string Name => _power.Name;

    public string Discipline => _power.Discipline;

    public int Xp => _power.Xp;

    public string BriefDescription => _power.BriefDescription;

    public string FullDescription => _power.FullDescription;

    public int HowMany => _power.HowMany;

    /// <summary>
    /// The power's own minimum is passed through the cost manager's provider, and the provider's
    /// result is what the row exposes.
    /// </summary>
    public int MinimumHowMany => _costAndRequirementsManager.MinimumForMultipleOptionProvider
        .GetMinimumForMultipleOption(_power.MinimumHowMany);

    public string RequirementsText => _power.GetRequirementsText();

    /// <summary>
    /// A multiple power always allows a plan; for a single power, the cost manager decides.
    /// </summary>
    public bool IsPlanAvailable
        => _power.IsMultiple || _costAndRequirementsManager.GetIfPlanForNonMultipleShouldBeAvailable(_power);

    /// <summary>Called by the row once it listens to the power's events: they tell the first state.</summary>
    public void Initialize() => _upgradeState = _upgradeState.Initialize(_requirementsDataSource, _power);

    public void ChangeHowMany(int newHowMany)
    {
        // Example: going from 1 to 3 gives a change of 2. With Xp 200, the upgrade state sees
        // XpToSpend minus 400, and 400 is then passed to HandleXpSpent. Going back from 3 to 1
        // gives a change of -2 and passes -400.
        int change = newHowMany - _power.HowMany;
        if (change == 0)
            return;

        // The upgrade state receives the XP left after the change, computed before the change is
        // charged, because HandleXpSpent runs last.
        _upgradeState = _upgradeState.HandlePowerHowManyChanged(_requirementsDataSource.Character.XpToSpend - change * _power.Xp);
        _additionState = _additionState.HandleHowManyChangedOrPlanAdded();
        _power.HowMany = newHowMany;
        // Only the sign of the change matters to the plans state; buying 2 at once is a single
        // HandlePowerBought call.
        _plansState = change > 0 ? _plansState.HandlePowerBought() : _plansState.HandlePowerUnbought();
        _costAndRequirementsManager.CharacterChangeHandler.HandleXpSpent(change * _power.Xp);
    }

    public void AddPlan()
    {
        _additionState = _additionState.HandleHowManyChangedOrPlanAdded();
        _plansState = _plansState.CreateAndRegisterNewPlan(NewPlanPriority);
        // A new plan affects the list order, so a sort is requested before the plan button is
        // adjusted.
        _planEventManager.NotifyPlanSortRequested();
        AdjustPlanButtonRequested?.Invoke();
    }

    public void UpgradeFromPlan()
    {
        _plansState = _plansState.UpgradeFromPlan();
        PlanUsed?.Invoke();
    }

    public bool TryToRemovePlan(PowerPlan planToRemove)
    {
        // If the plans state refuses, the plan stays and false is returned so the caller can keep
        // it.
        if (!_plansState.CanRemovePlan(planToRemove))
            return false;

        _plansState = _plansState.RemovePlan(planToRemove);
        return true;
    }

    public void HandlePlanRemoved() => AdjustPlanButtonRequested?.Invoke();

    /// <summary>
    /// Adds an existing plan to the plans state without creating a new one or requesting a sort.
    /// </summary>
    public void RegisterPlan(PowerPlan planToRegister) => _plansState.RegisterPlan(planToRegister);

    public void Dispose()
        => _characterChangeEventManager.CharacterComponentsMayNeedRefresh -= HandleComponentsMayNeedRefresh;

    private void HandleComponentsMayNeedRefresh()
    {
        // Only the upgrade state follows requirement changes here; the addition and plans states
        // are left as they are.
        _upgradeState = _upgradeState.HandleRequirementsDataSourceUpdated(_requirementsDataSource);
        AdjustPlanButtonRequested?.Invoke();
    }
}
