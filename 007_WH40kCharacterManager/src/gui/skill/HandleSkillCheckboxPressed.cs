/*
 * Callback signature that passes the XP cost when a skill checkbox is pressed.
 */
namespace WH40kCharacterManager.gui.skill;

public delegate void HandleSkillCheckboxPressed(int xpCost);
