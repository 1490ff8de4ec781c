/*
 * Produces the UserControl that is used as a tab's content.
 */
using System.Windows.Forms;

namespace WH40kCharacterManager.gui.factory;

public interface ITabContentFactory
{
    UserControl GetTabContent();
}
