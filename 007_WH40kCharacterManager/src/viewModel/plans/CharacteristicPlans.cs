/*
 * Declares a delegate that changes a perform button's enabled state.
 */
namespace WH40kCharacterManager.viewModel.plans;

public delegate void HandlePerformButtonEnableChange(bool shouldBeEnabled);
