/*
 * Panel state before any character is set up. Asking it for a setup config throws
 * CharacterMissingException, so callers must first pass a character through
 * HandleNewCharacterSetup; a reset keeps this same state.
 */
using WH40kCharacterManager.exceptions;
using WH40kCharacterManager.logic.character.setup;
using WH40kCharacterManager.message;

namespace WH40kCharacterManager.viewModel.main.state
{
    public sealed class NoCharacterMainTabPanelViewModelState : MainTabPanelViewModelState
    {
        public NoCharacterMainTabPanelViewModelState(IMessageDisplayer messageDisplayer)
                : base(messageDisplayer)
        {
        }

        public override CharacterSetupConfig GetCharacterSetupConfig()
        {
            throw new CharacterMissingException();
        }

        public override IMainTabPanelViewModelState HandleCharacterReset()
        {
            return this;
        }
    }
}
