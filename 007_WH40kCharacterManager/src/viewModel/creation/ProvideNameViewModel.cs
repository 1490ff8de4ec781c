/*
 * Validates names typed during character creation and drives a name-providing state object. Each
 * input is classified as empty, already taken or valid, and the matching handler returns the next
 * state. Approval on the Next button goes to the current state, which is not replaced.
 */
using System.Collections.Generic;
using System.Linq;
using WH40kCharacterManager.gui.characterCreation.state.name;
using WH40kCharacterManager.logic.creation;

namespace WH40kCharacterManager.viewModel.creation
{
    public sealed class ProvideNameViewModel
    {
        private readonly IReadOnlyCollection<string> _existingCharacterNames;
        private INameProvidingState _state;

        public ProvideNameViewModel(ICreationContext creationContext,
                                    IReadOnlyCollection<string> existingCharacterNames)
        {
            _existingCharacterNames = existingCharacterNames;
            _state = new EmptyNameState(creationContext);
        }

        public void HandleNameProvided(string name)
        {
            // Whitespace-only input counts as empty, so it is never checked against the existing
            // names.
            if (string.IsNullOrWhiteSpace(name))
            {
                _state = _state.HandleEmptyName();
            }
            else
            {
                if (_existingCharacterNames.Contains(name))
                {
                    _state = _state.HandleAlreadyExistingName();
                }
                else
                {
                    _state = _state.HandleValidName(name);
                }
            }
        }

        public void HandleNextButtonClicked()
        {
            _state.HandleUserApprovedName();
        }
    }
}
