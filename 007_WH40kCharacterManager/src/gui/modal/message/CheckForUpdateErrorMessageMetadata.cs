/*
 * Metadata for CHECK_FOR_UPDATE_ERROR: an OK error box titled Error. The text has no placeholder,
 * so any values passed to Display are ignored.
 */
namespace WH40kCharacterManager.gui.modal.message
{
    using System.Windows.Forms;

    public sealed class CheckForUpdateErrorMessageMetadata : IMessageMetadata
    {
        public MessageBoxButtons ModalButtons => MessageBoxButtons.OK;

        public string Title => "Error";

        public string MainText => "Error while checking for update";

        public MessageBoxIcon ModalIcon => MessageBoxIcon.Error;
    }
}
