/*
 * Post-save handler that asks the injected event notifier to recreate character-dependent
 * components and then to enable the XP button. The notifier is only stored.
 */
using WH40kCharacterManager.infrastructure.events;

namespace WH40kCharacterManager.logic.character.state.save
{
    public sealed class PostCharacterActivationHandler :
        IPostCharacterSaveHandler
    {
        private readonly
            ICharacterDependentComponentsUpdateEventNotifier
            _characterDependentComponentsUpdateEventNotifier;

        public PostCharacterActivationHandler
        (
            ICharacterDependentComponentsUpdateEventNotifier
                characterDependentComponentsUpdateEventNotifier
        )
        {
            _characterDependentComponentsUpdateEventNotifier =
                characterDependentComponentsUpdateEventNotifier;
        }

        /// <summary>
        /// Recreation is requested before enabling, so the button request follows the rebuild
        /// request. Restoring from a backup, by contrast, only requests enabling.
        /// </summary>
        public void Handle()
        {
            _characterDependentComponentsUpdateEventNotifier.
                RequestCharacterDependentComponentsRecreation();

            _characterDependentComponentsUpdateEventNotifier.
                RequestEnablingXpButton();
        }
    }
}
