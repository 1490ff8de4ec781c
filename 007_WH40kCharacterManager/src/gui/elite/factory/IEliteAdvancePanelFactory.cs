/*
 * Creates an EliteAdvancePanel.
 */
namespace WH40kCharacterManager.gui.elite.factory;

public interface IEliteAdvancePanelFactory
{
    EliteAdvancePanel GetPanel();
}
