/*
 * Metadata for USER_DATA_INVALID: an OK error box in which the caller's first placeholder value
 * goes on a new line after the fixed sentence.
 */
namespace WH40kCharacterManager.gui.modal.message
{
    using System.Windows.Forms;

    public sealed class UserDataInvalidMessageMetadata : IMessageMetadata
    {
        public MessageBoxButtons ModalButtons => MessageBoxButtons.OK;

        public string Title => "Invalid user data";

        public string MainText => "Provided user data is invalid.\n{0}";

        public MessageBoxIcon ModalIcon => MessageBoxIcon.Error;
    }
}
