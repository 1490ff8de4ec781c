/*
 * Produces the elite advance row controls as an enumerable.
 */
using System.Windows.Forms;

namespace WH40kCharacterManager.gui.elite.factory;

public interface IEliteAdvanceRowsFactory
{
    public IEnumerable<Control> GetEliteAdvanceRows(); 
}
