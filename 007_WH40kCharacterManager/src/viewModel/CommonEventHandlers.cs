/*
 * Declares three delegates: two parameterless and one taking an enable flag.
 */
namespace WH40kCharacterManager.viewModel;

public delegate void HandleCharacteristicPlanUsed();
public delegate void HandleFirstUncheckedCheckboxEnableChange(bool shouldBeEnabled);
public delegate void HandleRowRefreshRequest();
