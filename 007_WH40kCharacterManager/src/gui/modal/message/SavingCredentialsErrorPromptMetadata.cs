/*
 * Metadata for SAVING_CREDENTIALS_ERROR: an OK error box titled Error whose fixed text points the
 * user to the operating system's Credential Manager service.
 */
namespace WH40kCharacterManager.gui.modal.message
{
    using System.Windows.Forms;

    public sealed class SavingCredentialsErrorPromptMetadata : IMessageMetadata
    {
        public MessageBoxButtons ModalButtons => MessageBoxButtons.OK;

        public string Title => "Error";

        public string MainText => "Saving credentials failed. Make sure Credential Manager Service works properly on your operating system.";

        public MessageBoxIcon ModalIcon => MessageBoxIcon.Error;
    }
}
