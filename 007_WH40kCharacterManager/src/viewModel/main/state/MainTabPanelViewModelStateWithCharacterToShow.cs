/*
 * Panel state for a character that is on screen. It holds the sections allowed for that character
 * and the info displayer chosen when the character was set up. The setup config is built from
 * exactly these two values, and a reset drops back to the no-character state.
 */
using System.Collections.Generic;
using WH40kCharacterManager.logic.character.setup;
using WH40kCharacterManager.message;

namespace WH40kCharacterManager.viewModel.main.state
{
    public sealed class MainTabPanelViewModelStateWithCharacterToShow : MainTabPanelViewModelState
    {
        private readonly IReadOnlyList<CharacterSection> _allowedSections;
        private readonly ICharacterSetupInfoDisplayer _characterSetupInfoDisplayer;

        public MainTabPanelViewModelStateWithCharacterToShow(IMessageDisplayer messageDisplayer,
                                                             IReadOnlyList<CharacterSection> allowedSections,
                                                             ICharacterSetupInfoDisplayer characterSetupInfoDisplayer)
                : base(messageDisplayer)
        {
            _allowedSections = allowedSections;
            _characterSetupInfoDisplayer = characterSetupInfoDisplayer;
        }

        public override CharacterSetupConfig GetCharacterSetupConfig()
        {
            return new CharacterSetupConfig(_allowedSections, _characterSetupInfoDisplayer);
        }

        public override IMainTabPanelViewModelState HandleCharacterReset()
        {
            // The new no-character state reuses the same message displayer.
            return new NoCharacterMainTabPanelViewModelState(MessageDisplayer);
        }
    }
}
