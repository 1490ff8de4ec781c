/*
 * Declares parameterless delegates for upgrading from a plan and adjusting the plan button.
 */
namespace WH40kCharacterManager.viewModel.talents;

public delegate void HandleUpgradeFromPlan();
public delegate void HandleAdjustPlanButtonRequest();
