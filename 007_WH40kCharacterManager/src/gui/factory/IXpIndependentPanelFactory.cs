/*
 * Creates an XpIndependentPanel.
 */
namespace WH40kCharacterManager.gui.factory;

public interface IXpIndependentPanelFactory
{
    XpIndependentPanel GetPanel();
}
