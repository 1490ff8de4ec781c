/*
 * Metadata mapped to ERROR_MESSAGE_SENT_SUCCESSFULLY: a fixed-text OK information box with no
 * placeholders. Its enum key and class name differ, so search by both.
 */
namespace WH40kCharacterManager.gui.modal.message
{
    using System.Windows.Forms;

    public sealed class EmailSentSuccessfullyMessageMetadata : IMessageMetadata
    {
        public MessageBoxButtons ModalButtons => MessageBoxButtons.OK;

        public string Title => "Email sent";

        public string MainText => "Email sent succesfully.";

        public MessageBoxIcon ModalIcon => MessageBoxIcon.Information;
    }
}
