/*
 * Creates a SkillPanel.
 */
namespace WH40kCharacterManager.gui.skill.factory;

public interface ISkillPanelFactory
{
    SkillPanel GetPanel();
}
