/*
 * Cost handling for one characteristic row. It exposes the factory for characteristic change
 * handlers and the character change handler, and it builds a controls factory from an indexed,
 * read-only list of upgrade XP costs.
 */
using WH40kCharacterManager.gui.characteristic.factory;
using WH40kCharacterManager.logic.character.change;
using WH40kCharacterManager.logic.characteristics.change.factory;

namespace WH40kCharacterManager.gui.characteristic;

public interface ICharacteristicRowCostAndRequirementsManager
{
    ICharacteristicChangeHandlerFactory CharacteristicChangeHandlerFactory { get; }

    ICharacterChangeHandler CharacterChangeHandler { get; }

    ICharacteristicControlsFactory GetCharacteristicControlsFactory(IReadOnlyList<int> upgradeXpCosts);
}
