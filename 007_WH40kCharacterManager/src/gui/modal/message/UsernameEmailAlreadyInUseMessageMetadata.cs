/*
 * Metadata for USERNAME_EMAIL_ALREADY_IN_USE: an OK error box with fixed text and no placeholders,
 * asking the user for a different username or email.
 */
namespace WH40kCharacterManager.gui.modal.message
{
    using System.Windows.Forms;

    public sealed class UsernameEmailAlreadyInUseMessageMetadata : IMessageMetadata
    {
        public MessageBoxButtons ModalButtons => MessageBoxButtons.OK;

        public string Title => "Username/email already in use";

        public string MainText => "Username and/or email you provided is already in use. Please provide different one(s).";

        public MessageBoxIcon ModalIcon => MessageBoxIcon.Error;
    }
}
