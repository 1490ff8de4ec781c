/*
 * Backs one row of the plans list. It performs its plan directly and forwards sort and removal
 * requests to the plan event manager. When the change event manager reports that character
 * components may need refresh, it asks the plan whether it can be performed with the current
 * requirements data. The answer goes to the row, so the row can enable or disable its perform
 * button. Dispose ends that subscription.
 */
using CharacterManagementData.logic;
using WH40kCharacterManager.data.plans;
using WH40kCharacterManager.logic.character.change;
using WH40kCharacterManager.logic.plan;

namespace WH40kCharacterManager.viewModel.plans;

public sealed class PlanRowViewModel : IDisposable
{
    private readonly ICharacterChangeEventManager _characterChangeEventManager;
    private readonly IPlanEventManager _planEventManager;
    private readonly IRequirementsDataSource _requirementsDataSource;

    public event HandlePerformButtonEnableChange? PerformButtonEnableChangeRequested;

    public PlanRowViewModel(IPlan plan,
                            ICharacterChangeEventManager characterChangeEventManager,
                            IPlanEventManager planEventManager,
                            IRequirementsDataSource requirementsDataSource)
    {
        Plan = plan;
        _characterChangeEventManager = characterChangeEventManager;
        _planEventManager = planEventManager;
        _requirementsDataSource = requirementsDataSource;

        _characterChangeEventManager.CharacterComponentsMayNeedRefresh += HandleComponentsMayNeedRefresh;
    }

    public IPlan Plan { get; }

    public string RequirementsText => Plan.GetRequirementsDescription();

    public void PerformPlan() => Plan.Perform();

    public void NotifyPlanSortRequested() => _planEventManager.NotifyPlanSortRequested();

    /// <summary>
    /// Passes this row's plan so the listener knows which plan to remove.
    /// </summary>
    public void NotifyPlanRemovalRequested() => _planEventManager.NotifyPlanRemovalRequested(Plan);

    public void Dispose()
        => _characterChangeEventManager.CharacterComponentsMayNeedRefresh -= HandleComponentsMayNeedRefresh;

    /// <summary>
    /// Nothing is checked until the first refresh notice arrives, so the constructor does not set
    /// the button's initial state.
    /// </summary>
    private void HandleComponentsMayNeedRefresh()
        => PerformButtonEnableChangeRequested?.Invoke(Plan.CheckIfPossible(_requirementsDataSource));
}
