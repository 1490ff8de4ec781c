/*
 * Builds the three controls of one characteristic row: a name label, a value label that follows
 * value events, and the upgrade check boxes. Each call creates its own upgrade event manager and
 * upgrade state, so no two rows share upgrade state. The XP costs, the cap, the requirements
 * source and the character events are shared by every call.
 */
using CharacterData.data.dto.characteristic;
using CharacterManagementData.logic;
using GuiBaseClasses;
using WH40kCharacterManager.logic.character.change;
using WH40kCharacterManager.logic.characteristics.change.events;
using WH40kCharacterManager.logic.characteristics.upgrade;
using WH40kCharacterManager.logic.characteristics.upgrade.events;

namespace WH40kCharacterManager.gui.characteristic.factory;

/// <summary>Gives a characteristic's name, its value and a check box per upgrade (its tooltip tells the XP cost).</summary>
public sealed class CharacteristicControlsFactory : ICharacteristicControlsFactory
{
    private readonly IReadOnlyList<int> _upgradeXpCosts;
    private readonly int _maximumUpgrades;
    private readonly IRequirementsDataSource _requirementsDataSource;
    private readonly ICharacterChangeEventManager _characterChangeEventManager;

    public CharacteristicControlsFactory(IReadOnlyList<int> upgradeXpCosts, int maximumUpgrades,
        IRequirementsDataSource requirementsDataSource, ICharacterChangeEventManager characterChangeEventManager)
    {
        _upgradeXpCosts = upgradeXpCosts;
        _maximumUpgrades = maximumUpgrades;
        _requirementsDataSource = requirementsDataSource;
        _characterChangeEventManager = characterChangeEventManager;
    }

    public IEnumerable<Control> GetCharacteristicControls(ICharacterCharacteristic characteristic,
        ICharacteristicChangeUserEventsManager characteristicEventsPublisher)
    {
        // A characteristic that does not provide a name gets an empty name label rather than an
        // error.
        string name = (characteristic as IReadOnlyCharacterCharacteristicWithName)?.Name ?? string.Empty;
        Label valueLabel = GuiUtils.GetLeftAnchorLabel(characteristic.Value.ToString());
        // The label shows each new value published for this characteristic.
        characteristicEventsPublisher.NewCharacteristicValueProvided += value => valueLabel.Text = value.ToString();

        CharacteristicUpgradeEventManager upgradeEventManager = new();
        // The state and the check boxes get the same event manager, so the check boxes hear the
        // availability updates published on it. Both start from the characteristic's current
        // upgrade count.
        CharacteristicUpgradeState upgradeState = new(upgradeEventManager, _upgradeXpCosts, _maximumUpgrades,
            characteristic.HowManyUpdates);
        CharacteristicUpgradeCheckboxes checkboxes = new(characteristic, _upgradeXpCosts, _maximumUpgrades, upgradeState,
            upgradeEventManager, characteristicEventsPublisher, _requirementsDataSource, _characterChangeEventManager);

        // The order matters: the row places these controls in its name, value and check-box
        // columns.
        return [GuiUtils.GetLeftAnchorLabel(name), valueLabel, checkboxes];
    }
}
