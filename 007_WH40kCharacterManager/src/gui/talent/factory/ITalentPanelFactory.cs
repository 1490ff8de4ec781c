/*
 * Creates a TalentPanel.
 */
namespace WH40kCharacterManager.gui.talent.factory;

public interface ITalentPanelFactory
{
    TalentPanel GetPanel();
}
