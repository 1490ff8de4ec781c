/*
 * Factory that builds a characteristic change handler from an internal events manager, a list of
 * upgrade XP costs and the characteristic to track.
 */
using WH40kCharacterManager.data.dto;
using WH40kCharacterManager.logic.characteristics.change.events;

namespace WH40kCharacterManager.logic.characteristics.change.factory;

public interface ICharacteristicChangeHandlerFactory
{
    ICharacteristicChangeHandler GetHandler(
        ICharacteristicChangeInternalEventsManager characteristicEventsNotifier,
        IReadOnlyList<int> upgradeXpCosts, 
        ExtendedCharacterCharacteristic characteristic);
}
