/*
 * Represents the main form state in which a character is shown, in a state pattern where each
 * transition returns the next state. A reset returns a new no-character state that shares the same
 * notifier, while setting a character keeps this instance. Setup is requested on every call.
 */
using WH40kCharacterManager.infrastructure.events;

namespace WH40kCharacterManager.viewModel.main.state;

public sealed class MainFormViewModelStateWithCharacterToShow : IMainFormViewModelState
{
    private readonly ICharacterDependentComponentsUpdateEventNotifier _characterDependentComponentsUpdateEventNotifier;
    
    public MainFormViewModelStateWithCharacterToShow(ICharacterDependentComponentsUpdateEventNotifier characterDependentComponentsUpdateEventNotifier)
    {
        _characterDependentComponentsUpdateEventNotifier = characterDependentComponentsUpdateEventNotifier;
    }
    
    public IMainFormViewModelState HandleCurrentCharacterReset()
    {
        return new NoCharacterMainFormViewModelState(_characterDependentComponentsUpdateEventNotifier);
    }

    public IMainFormViewModelState HandleCurrentCharacterSet()
    {
        return this;
    }
    
    public void SetupCharacterDependentComponentsIfNecessary()
    {
        _characterDependentComponentsUpdateEventNotifier.RequestCharacterDependentComponentsSetup();
    }
}
