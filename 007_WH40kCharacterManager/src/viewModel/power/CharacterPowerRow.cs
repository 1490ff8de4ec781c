/*
 * Declares parameterless delegates for power plan use and for adjusting the plan button.
 */
namespace WH40kCharacterManager.viewModel.power;

public delegate void HandlePowerPlanUsed();
public delegate void HandleAdjustPlanButtonRequest();
