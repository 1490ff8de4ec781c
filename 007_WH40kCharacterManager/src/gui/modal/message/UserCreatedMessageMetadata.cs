/*
 * Metadata for USER_CREATED: an OK information box with fixed text and no placeholders. The \r\n
 * sequences split the text into three lines inside the message box.
 */
namespace WH40kCharacterManager.gui.modal.message
{
    using System.Windows.Forms;

    public sealed class UserCreatedMessageMetadata : IMessageMetadata
    {
        public MessageBoxButtons ModalButtons => MessageBoxButtons.OK;

        public string Title => "User created";

        public string MainText => "User account has been created on the remote server (https://charactersync.example).\r\nCredentials has been saved in application's configuration.\r\nApplication is ready to synchronize data with remote server.";

        public MessageBoxIcon ModalIcon => MessageBoxIcon.Information;
    }
}
