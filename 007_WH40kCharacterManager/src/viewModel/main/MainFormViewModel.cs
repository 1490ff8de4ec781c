using WH40kCharacterManager.viewModel.main.state;

namespace WH40kCharacterManager.viewModel.main;

public delegate void ControlEnabledEventHandler(bool enabled);
