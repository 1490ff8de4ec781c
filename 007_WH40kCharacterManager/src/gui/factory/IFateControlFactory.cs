/*
 * Builds a control that shows the given fate value.
 */
using System.Windows.Forms;

namespace WH40kCharacterManager.gui.factory;

public interface IFateControlFactory
{
    public Control GetFateControl(int fateValue);
}
