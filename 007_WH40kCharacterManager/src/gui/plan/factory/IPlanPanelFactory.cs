/*
 * Creates a PlanPanel.
 */
namespace WH40kCharacterManager.gui.plan.factory;

public interface IPlanPanelFactory
{
    PlanPanel GetPanel();
}
