/*
 * Shows a fixed setup message, given at construction, through the injected message displayer
 * whenever setup info is requested.
 */
using WH40kCharacterManager.message;

namespace WH40kCharacterManager.logic.character.setup
{
    public sealed class InactiveCharacterSetupInfoDisplayer(
            IMessageDisplayer messageModalDisplayer,
            string inactiveCharacterInfo
        ) : ICharacterSetupInfoDisplayer
    {
        private readonly IMessageDisplayer _messageModalDisplayer = messageModalDisplayer;
        public readonly string _inactiveCharacterInfo = inactiveCharacterInfo;

        public void DisplayCharacterSetupInfo()
        {
            // A null message is shown as an empty string instead of being passed on.
            _messageModalDisplayer.Display(_inactiveCharacterInfo ?? string.Empty);
        }
    }
}
