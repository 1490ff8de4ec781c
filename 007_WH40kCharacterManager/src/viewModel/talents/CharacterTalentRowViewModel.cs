/*
 * Keeps one talent row in step with the character. Buying or giving back changes Talent.HowMany
 * and the XP spent, while three state objects (addition, plans and upgrade) are each replaced by
 * the one their call returns. The upgrade state is created in the constructor from the cost and
 * requirements manager. It is asked again whenever the character change manager reports that
 * components may need a refresh, and that subscription lasts until Dispose.
 */
using CharacterManagementData.logic;
using WH40kCharacterManager.data.dto.talent;
using WH40kCharacterManager.data.plans;
using WH40kCharacterManager.gui.talent;
using WH40kCharacterManager.logic.character.change;
using WH40kCharacterManager.logic.plan;
using WH40kCharacterManager.logic.talent.events;
using WH40kCharacterManager.logic.talent.state.addition;
using WH40kCharacterManager.logic.talent.state.plans;
using WH40kCharacterManager.logic.talent.state.upgrade;

namespace WH40kCharacterManager.viewModel.talents;

/// <summary>A talent's row: buying or giving back the talent (once, or several times for a multiple talent) changes it
/// and the character's XP; plans for the next purchase are made here and performed through
/// <see cref="ITalentUpdateEventHandler"/>. Whether it can be bought or given back comes from the upgrade state,
/// which tells the row through the talent's <see cref="TalentEventManager"/>.</summary>
public sealed class CharacterTalentRowViewModel : ITalentUpdateEventHandler
{
    private const int NewPlanPriority = 1;

    private readonly TalentWithXpCost<ExtendedCharacterTalent> _talent;
    private readonly IRequirementsDataSource _requirementsDataSource;
    private readonly ICharacterChangeEventManager _characterChangeEventManager;
    private readonly ITalentSetCostAndRequirementsManager _costAndRequirementsManager;
    private readonly IPlanEventManager _planEventManager;
    private ITalentAdditionState _additionState;
    private ITalentPlansState _planState;
    private ITalentUpgradeState _upgradeState;

    public event HandleUpgradeFromPlan? UpgradeFromPlanRequested;
    public event HandleAdjustPlanButtonRequest? AdjustPlanButtonRequested;

    public CharacterTalentRowViewModel(TalentWithXpCost<ExtendedCharacterTalent> talent, ITalentAdditionState additionState,
        IRequirementsDataSource requirementsDataSource, ICharacterChangeEventManager characterChangeEventManager,
        ITalentSetCostAndRequirementsManager costAndRequirementsManager, ITalentPlansState planState,
        TalentEventManager talentEventManager, IPlanEventManager planEventManager)
    {
        _talent = talent;
        _additionState = additionState;
        _requirementsDataSource = requirementsDataSource;
        _characterChangeEventManager = characterChangeEventManager;
        _costAndRequirementsManager = costAndRequirementsManager;
        _planState = planState;
        _planEventManager = planEventManager;
        // Created here but not yet initialized; it reflects the requirements only once Initialize
        // has run.
        _upgradeState = costAndRequirementsManager.GetInitialTalentUpgradeState(talentEventManager);
        Talent.UpdateHandler = this;
        _characterChangeEventManager.CharacterComponentsMayNeedRefresh += HandleComponentsMayNeedRefresh;
    }

    private ExtendedCharacterTalent Talent => _talent.Details;

    public string Label => Talent.Label;

    public string Description => Talent.Description;

    /// <summary>
    /// Either aptitude may be null, in which case its side of the comma is left empty.
    /// </summary>
    public string Aptitudes => $"{Talent.FirstAptitude?.Name}, {Talent.SecondAptitude?.Name}";

    public int XpCost => _talent.XpCost;

    public string RequirementsText => _talent.GetRequirementsText();

    public int HowMany => Talent.HowMany;

    /// <summary>
    /// The lowest HowMany the row allows comes from the manager's provider, which is given the
    /// talent's own minimum.
    /// </summary>
    public int MinimumHowMany
        => _costAndRequirementsManager.MinimumForMultipleOptionProvider.GetMinimumForMultipleOption(Talent.MinimumHowMany);

    /// <summary>
    /// A multiple talent can always get a plan for another purchase; a single one can only where
    /// the manager allows it.
    /// </summary>
    public bool IsPlanButtonEnabled
        => Talent.IsMultiple || _costAndRequirementsManager.GetIfPlanForNonMultipleShouldBeAvailable(Talent);

    /// <summary>Called once the row listens to the talent's events: the upgrade state tells it what is possible.</summary>
    public void Initialize() => _upgradeState = _upgradeState.Initialize(_requirementsDataSource, _talent);

    public void HandleHowManyChanged(int newHowMany)
    {
        // An unchanged count returns early, so no state, XP or event is touched.
        int difference = newHowMany - Talent.HowMany;
        if (difference == 0)
        {
            return;
        }

        Talent.HowMany = newHowMany;
        // The upgrade state gets the XP the character would have after this change, read before
        // the spend is reported. With 500 XP to spend, a cost of 200 and HowMany raised from 1 to
        // 2, it receives 300; lowered from 2 to 1, it receives 700.
        _upgradeState = _upgradeState.HandleTalentHowManyChanged(_requirementsDataSource.Character.XpToSpend - difference * XpCost);
        _additionState = _additionState.HandleHowManyChangedOrPlanAdded();
        // The same difference chooses the plan transition: a rise counts as bought, a fall as
        // unbought.
        _planState = difference > 0 ? _planState.HandleTalentBought() : _planState.HandleTalentUnbought();
        // The spend is reported with its sign, so giving back a purchase returns its XP.
        _characterChangeEventManager.NotifyCharacterChangedWithXpSpent(difference * XpCost);
        AdjustPlanButtonRequested?.Invoke();
    }

    public void AddPlan()
    {
        _additionState = _additionState.HandleHowManyChangedOrPlanAdded();
        _planState = _planState.CreateAndRegisterNewPlan(NewPlanPriority);
        _planEventManager.NotifyPlanSortRequested();
        AdjustPlanButtonRequested?.Invoke();
    }

    public void UpgradeFromPlan()
    {
        // Moves the plan state past the plan being performed, then asks the listeners to make the
        // purchase.
        _planState = _planState.UpgradeFromPlan();
        UpgradeFromPlanRequested?.Invoke();
    }

    public bool TryToRemovePlan(TalentPlan planToRemove)
    {
        // When the plan state refuses, nothing changes and false is returned.
        if (!_planState.CanRemovePlan(planToRemove))
        {
            return false;
        }
        _planState = _planState.RemovePlan(planToRemove);
        return true;
    }

    public void HandlePlanRemoved() => AdjustPlanButtonRequested?.Invoke();

    public void RegisterPlan(TalentPlan planToRegister) => _planState.RegisterPlan(planToRegister);

    public void Dispose()
        => _characterChangeEventManager.CharacterComponentsMayNeedRefresh -= HandleComponentsMayNeedRefresh;

    /// <summary>
    /// Each refresh replaces the upgrade state with the one it returns for the current
    /// requirements.
    /// </summary>
    private void HandleComponentsMayNeedRefresh()
        => _upgradeState = _upgradeState.HandleRequirementsDataSourceUpdated(_requirementsDataSource);
}
