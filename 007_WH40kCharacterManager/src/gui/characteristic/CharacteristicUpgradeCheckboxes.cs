/*
 * Shows one check box per possible upgrade of a characteristic and turns ticks into XP changes.
 * Ticking or clearing a box reports its signed cost through the characteristic events, then has
 * the upgrade state recheck availability. UpgradeAvailabilityUpdateRequested decides which boxes
 * are enabled: after it fires, only the next box to buy and the last box bought can be enabled. A
 * used plan ticks the next box, and the character-wide refresh event rechecks availability until
 * the control is disposed.
 */
using CharacterData.data.dto.characteristic;
using CharacterManagementData.logic;
using GuiBaseClasses;
using WH40kCharacterManager.logic.character.change;
using WH40kCharacterManager.logic.characteristics.change.events;
using WH40kCharacterManager.logic.characteristics.upgrade;
using WH40kCharacterManager.logic.characteristics.upgrade.events;

namespace WH40kCharacterManager.gui.characteristic;

/// <summary>
/// One check box per upgrade of a characteristic: the next one can be ticked while the XP suffices, the last one
/// ticked can be cleared while the value stays at least the characteristic's minimum.
/// </summary>
public sealed class CharacteristicUpgradeCheckboxes : FlowLayoutPanel
{
    /// <summary>
    /// The amount one upgrade is taken to add to the value. It decides whether undoing the last
    /// upgrade would drop the value below the minimum.
    /// </summary>
    private const int UpgradeValue = 5;

    private readonly ICharacterCharacteristic _characteristic;
    private readonly IReadOnlyList<int> _upgradeXpCosts;
    private readonly ICharacteristicChangeUserEventsManager _characteristicEvents;
    private readonly IRequirementsDataSource _requirementsDataSource;
    private readonly List<CheckBox> _checkBoxes;
    /// <summary>
    /// This field is not readonly because each change in the upgrade count returns a new state,
    /// which replaces this one.
    /// </summary>
    private ICharacteristicUpgradeState _upgradeState;

    public CharacteristicUpgradeCheckboxes(ICharacterCharacteristic characteristic, IReadOnlyList<int> upgradeXpCosts,
        int maximumUpgrades, ICharacteristicUpgradeState upgradeState, ICharacteristicUpgradeEventPublisher upgradeEvents,
        ICharacteristicChangeUserEventsManager characteristicEvents, IRequirementsDataSource requirementsDataSource,
        ICharacterChangeEventManager characterChangeEventManager)
    {
        _characteristic = characteristic;
        _upgradeXpCosts = upgradeXpCosts;
        _upgradeState = upgradeState;
        _characteristicEvents = characteristicEvents;
        _requirementsDataSource = requirementsDataSource;
        AutoSize = true;
        WrapContents = false;
        Anchor = AnchorStyles.Left;

        ToolTip toolTip = ToolTipUtils.GetDescriptionToolTip();
        _checkBoxes = Enumerable.Range(0, maximumUpgrades).Select(index =>
        {
            // Boxes for upgrades already bought start ticked. Checked is set before the handler is
            // attached, so no XP is charged for them.
            CheckBox checkBox = new() { AutoSize = true, Checked = index < characteristic.HowManyUpdates };
            // The tooltip reads the cost by index, so upgradeXpCosts needs at least
            // maximumUpgrades entries.
            toolTip.SetToolTip(checkBox, $"{upgradeXpCosts[index]} XP");
            // Each lambda captures its own index, so each box reports only its own upgrade.
            checkBox.CheckedChanged += (_, _) => HandleCheckboxPressed(index, checkBox.Checked);
            return checkBox;
        }).ToList();
        Controls.AddRange(_checkBoxes.ToArray());

        upgradeEvents.UpgradeAvailabilityUpdateRequested += HandleUpgradeAvailabilityUpdateRequested;
        characteristicEvents.PlanUsed += HandlePlanUsed;
        characterChangeEventManager.CharacterComponentsMayNeedRefresh += CheckUpgradeAvailability;
        // The character change event manager is shared by every row, so without this
        // unsubscription a disposed control would still receive refresh calls.
        Disposed += (_, _) => characterChangeEventManager.CharacterComponentsMayNeedRefresh -= CheckUpgradeAvailability;

        // Sets the enabled boxes once at the start, before any event arrives.
        CheckUpgradeAvailability();
    }

    private void HandleCheckboxPressed(int index, bool isChecked)
    {
        // The cost is signed. With costs [100, 250, 500], ticking box 2 reports +500 and clearing
        // it reports -500.
        _characteristicEvents.NotifyCharacteristicUpgradeBoughtChanged(isChecked ? _upgradeXpCosts[index] : -_upgradeXpCosts[index]);
        // The count is read only after the change is reported, and the state is swapped for the
        // one it returns.
        _upgradeState = _upgradeState.HandleHowManyUpgradesChanged(_characteristic.HowManyUpdates);
        CheckUpgradeAvailability();
    }

    // the upgrade planned is the next one: ticking it buys it as a click would
    private void HandlePlanUsed() => _checkBoxes[_characteristic.HowManyUpdates].Checked = true;

    /// <summary>
    /// Hands the check to the current state; the enabled boxes change only when
    /// UpgradeAvailabilityUpdateRequested is raised.
    /// </summary>
    private void CheckUpgradeAvailability() => _upgradeState.CheckUpgradeAvailability(_requirementsDataSource);

    private void HandleUpgradeAvailabilityUpdateRequested(bool upgradeAvailable)
    {
        // Example with 4 boxes and 2 upgrades bought: box 2 follows upgradeAvailable, and box 1 is
        // enabled only if the value minus 5 stays at or above the minimum; boxes 0 and 3 are
        // disabled. With none bought, only box 0 can be enabled; with all bought, only the last
        // box can be.
        int bought = _characteristic.HowManyUpdates;
        for (int index = 0; index < _checkBoxes.Count; index++)
        {
            _checkBoxes[index].Enabled = index == bought
                ? upgradeAvailable
                : index == bought - 1 && _characteristic.Value - UpgradeValue >= _characteristic.MinimumValue;
        }
    }
}
