/*
 * Declares delegates for a checkbox press carrying an XP cost and for enabling the first unchecked
 * checkbox.
 */
namespace WH40kCharacterManager.viewModel.skills;

public delegate void HandleSkillCheckboxPressed(int xpCost);
public delegate void HandleFirstUncheckedCheckboxEnableChange(bool shouldBeEnabled);
