/*
 * Tracks the rank of one skill through its row of check boxes. A press sets the new rank, works
 * out the signed XP cost of that box, moves the upgrade state on, raises CheckboxPressed with the
 * cost, then asks the upgrade state again which ranks can be bought. The same availability check
 * runs at Initialize and whenever the character change manager reports that components may need a
 * refresh. The subscription made in the constructor lasts until Dispose.
 */
using CharacterManagementData.logic;
using WH40kCharacterManager.logic.character.change;
using WH40kCharacterManager.logic.skill.state.upgrade;

namespace WH40kCharacterManager.viewModel.skills;

public sealed class SkillCheckboxesViewModel : IDisposable
{
    private readonly IReadOnlyList<int> _xpCosts;
    private readonly ICharacterChangeEventManager _characterChangeEventManager;
    private readonly IRequirementsDataSource _requirementsDataSource;
    private ISkillUpgradeState _upgradeState;

    public event HandleSkillCheckboxPressed? CheckboxPressed;
    public event HandleSkillPlanUsed? PlanUsed;

    public SkillCheckboxesViewModel(int minimumRank,
                                    int currentRank,
                                    IReadOnlyList<int> xpCosts,
                                    ICharacterChangeEventManager characterChangeEventManager,
                                    ISkillUpgradeState initialUpgradeState,
                                    IRequirementsDataSource requirementsDataSource)
    {
        MinimumRank = minimumRank;
        CurrentRank = currentRank;
        _xpCosts = xpCosts;
        _characterChangeEventManager = characterChangeEventManager;
        _upgradeState = initialUpgradeState;
        _requirementsDataSource = requirementsDataSource;

        _characterChangeEventManager.CharacterComponentsMayNeedRefresh += CheckUpgradeAvailability;
    }

    public int MinimumRank { get; }

    public int CurrentRank { get; private set; }

    public void Initialize() => CheckUpgradeAvailability();

    public void HandleCheckboxPressed(int index, bool isChecked)
    {
        // Box indices are zero-based: checking the box at index 2 sets rank 3, and unchecking it
        // sets rank 2.
        CurrentRank = isChecked ? index + 1 : index;
        // _xpCosts[index] is the price of that box's rank; unchecking gives it back as a negative
        // cost.
        int xpCost = isChecked ? _xpCosts[index] : -_xpCosts[index];
        _upgradeState = _upgradeState.HandleSkillRankChanged(CurrentRank);
        CheckboxPressed?.Invoke(xpCost);
        CheckUpgradeAvailability();
    }

    public void HandleUpgradeFromPlan() => PlanUsed?.Invoke();

    public void Dispose()
        => _characterChangeEventManager.CharacterComponentsMayNeedRefresh -= CheckUpgradeAvailability;

    private void CheckUpgradeAvailability() => _upgradeState.CheckUpgradeAvailability(_requirementsDataSource);
}
