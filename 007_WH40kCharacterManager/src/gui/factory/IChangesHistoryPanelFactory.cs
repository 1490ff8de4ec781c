/*
 * Creates a ChangesHistoryPanel.
 */
namespace WH40kCharacterManager.gui.factory;

public interface IChangesHistoryPanelFactory
{
    ChangesHistoryPanel GetPanel();
}
