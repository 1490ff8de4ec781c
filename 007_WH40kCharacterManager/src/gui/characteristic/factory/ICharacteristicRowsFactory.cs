/*
 * Produces the characteristic row controls as an enumerable.
 */
using System.Windows.Forms;

namespace WH40kCharacterManager.gui.characteristic.factory;

public interface ICharacteristicRowsFactory
{
    IEnumerable<Control> GetCharacteristicRows();
}
