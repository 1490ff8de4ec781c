/*
 * Metadata for CONNECTION_ERROR: an OK error box with fixed text and no placeholders, asking the
 * user to check their internet connection and firewall.
 */
namespace WH40kCharacterManager.gui.modal.message
{
    using System.Windows.Forms;

    public sealed class ConnectionErrorMessageMetadata : IMessageMetadata
    {
        public MessageBoxButtons ModalButtons => MessageBoxButtons.OK;

        public string Title => "Connection error";

        public string MainText => "Unable to connect to the remote server. Please check your internet connection and/or firewall settings.";

        public MessageBoxIcon ModalIcon => MessageBoxIcon.Error;
    }
}
