/*
 * Returns the control for an element, built for the given height.
 */
using System.Windows.Forms;

namespace WH40kCharacterManager.gui.common;

public interface IElementsToReceiveGuiManager
{
    Control GetElementControl(int height);
}
