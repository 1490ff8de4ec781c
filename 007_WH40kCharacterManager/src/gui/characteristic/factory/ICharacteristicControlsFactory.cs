/*
 * Builds the controls for one characteristic and wires them to the given characteristic change
 * events manager. The result is an enumerable, so a single characteristic may yield several
 * controls.
 */
using System.Windows.Forms;
using CharacterData.data.dto.characteristic;
using WH40kCharacterManager.logic.characteristics.change.events;

namespace WH40kCharacterManager.gui.characteristic.factory;

public interface ICharacteristicControlsFactory
{
    IEnumerable<Control> GetCharacteristicControls(ICharacterCharacteristic characteristic,
        ICharacteristicChangeUserEventsManager characteristicEventsPublisher);
}
