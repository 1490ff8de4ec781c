/*
 * Creates a PowerPanel.
 */
namespace WH40kCharacterManager.gui.power.factory;

public interface IPowerPanelFactory
{
    PowerPanel GetPanel();
}
