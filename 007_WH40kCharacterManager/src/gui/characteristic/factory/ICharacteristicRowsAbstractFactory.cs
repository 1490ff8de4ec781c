/*
 * Picks a characteristic rows factory for the given character context.
 */
using WH40kCharacterManager.logic.character;

namespace WH40kCharacterManager.gui.characteristic.factory;

public interface ICharacteristicRowsAbstractFactory
{
    ICharacteristicRowsFactory GetFactory(CharacterContext characterContext);
}
