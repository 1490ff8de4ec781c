/*
 * Metadata mapped to ERROR_MESSAGE_SENDING_ERROR: a fixed-text OK error box titled Error, with no
 * placeholders for Display to fill.
 */
namespace WH40kCharacterManager.gui.modal.message
{
    using System.Windows.Forms;

    public sealed class EmailSendingErrorMessageMetadata : IMessageMetadata
    {
        public MessageBoxButtons ModalButtons => MessageBoxButtons.OK;

        public string Title => "Error";

        public string MainText => "Sending error email failed.";

        public MessageBoxIcon ModalIcon => MessageBoxIcon.Error;
    }
}
