/*
 * Creates a NonModifiablePanel.
 */
namespace WH40kCharacterManager.gui.factory;

public interface INonModifiablePanelFactory
{
    NonModifiablePanel GetPanel();
}
