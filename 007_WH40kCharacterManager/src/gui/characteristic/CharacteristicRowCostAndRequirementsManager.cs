/*
 * Bundles what the characteristic rows need to charge XP and check requirements. It holds the
 * change handler and a change-handler factory that is built once from that same handler, the plan
 * manager, the message displayer and the upgrade cap. A controls factory is made on each call. The
 * same upgrade cap goes to both factories, so the number of check boxes and the handler's limit
 * agree.
 */
using CharacterManagementData.logic;
using WH40kCharacterManager.gui.characteristic.factory;
using WH40kCharacterManager.logic.character.change;
using WH40kCharacterManager.logic.characteristics.change.factory;
using WH40kCharacterManager.logic.plan;
using WH40kCharacterManager.message;

namespace WH40kCharacterManager.gui.characteristic;

/// <summary>Characteristic upgrades bought with XP, up to the creation type's maximum number of upgrades.</summary>
public sealed class CharacteristicRowCostAndRequirementsManager : ICharacteristicRowCostAndRequirementsManager
{
    private readonly IRequirementsDataSource _requirementsDataSource;
    private readonly ICharacterChangeEventManager _characterChangeEventManager;
    private readonly int _maximumUpgrades;

    public CharacteristicRowCostAndRequirementsManager(IRequirementsDataSource requirementsDataSource,
        ICharacterChangeHandler characterChangeHandler, ICharacterChangeEventManager characterChangeEventManager,
        IPlanManager planManager, IMessageDisplayer messageDisplayer, int maximumUpgrades)
    {
        _requirementsDataSource = requirementsDataSource;
        _characterChangeEventManager = characterChangeEventManager;
        _maximumUpgrades = maximumUpgrades;
        CharacterChangeHandler = characterChangeHandler;
        CharacteristicChangeHandlerFactory = new CharacteristicChangeHandlerFactory(characterChangeHandler, planManager,
            messageDisplayer, maximumUpgrades);
    }

    public ICharacteristicChangeHandlerFactory CharacteristicChangeHandlerFactory { get; }

    public ICharacterChangeHandler CharacterChangeHandler { get; }

    /// <summary>
    /// A new controls factory is made for each call because the XP costs are given per
    /// characteristic; the requirements source and the event manager are shared.
    /// </summary>
    public ICharacteristicControlsFactory GetCharacteristicControlsFactory(IReadOnlyList<int> upgradeXpCosts)
        => new CharacteristicControlsFactory(upgradeXpCosts, _maximumUpgrades, _requirementsDataSource, _characterChangeEventManager);
}
