/*
 * Main form state while no character is loaded. A reset leaves it unchanged, setting a character
 * hands the notifier to a new character-showing state, and component setup does nothing.
 */
using WH40kCharacterManager.infrastructure.events;

namespace WH40kCharacterManager.viewModel.main.state
{
    public sealed class NoCharacterMainFormViewModelState : IMainFormViewModelState
    {
        private readonly ICharacterDependentComponentsUpdateEventNotifier _characterDependentComponentsUpdateEventNotifier;

        public NoCharacterMainFormViewModelState(
                ICharacterDependentComponentsUpdateEventNotifier characterDependentComponentsUpdateEventNotifier)
        {
            _characterDependentComponentsUpdateEventNotifier = characterDependentComponentsUpdateEventNotifier;
        }

        public IMainFormViewModelState HandleCurrentCharacterReset() => this;

        public IMainFormViewModelState HandleCurrentCharacterSet()
        {
            return new MainFormViewModelStateWithCharacterToShow(_characterDependentComponentsUpdateEventNotifier);
        }

        /// <summary>
        /// Left empty, so calls made in this state have no effect.
        /// </summary>
        public void SetupCharacterDependentComponentsIfNecessary()
        {
        }
    }
}
