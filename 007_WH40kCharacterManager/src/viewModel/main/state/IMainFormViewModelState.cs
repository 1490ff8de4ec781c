/*
 * Main form state: setup is delegated to it, and a character set or reset returns the next state.
 */
namespace WH40kCharacterManager.viewModel.main.state;

public interface IMainFormViewModelState
{
    void SetupCharacterDependentComponentsIfNecessary();
    IMainFormViewModelState HandleCurrentCharacterSet();
    IMainFormViewModelState HandleCurrentCharacterReset();
}
