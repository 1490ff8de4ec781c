/*
 * Parameterless callback signature for a change in the number of skill plans.
 */
namespace WH40kCharacterManager.gui.skill;

public delegate void HandleSkillPlansCountChanged();
