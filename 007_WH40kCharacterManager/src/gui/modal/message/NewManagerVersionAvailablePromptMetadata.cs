/*
 * Metadata for NEW_MANAGER_VERSION_AVAILABLE_PROMPT in WindowsUserChoiceHandler. Its OKCancel
 * buttons let ShowOkCancelPrompt return true on OK, and {0} takes the first placeholder value.
 */
namespace WH40kCharacterManager.gui.modal.message
{
    using System.Windows.Forms;

    public sealed class NewManagerVersionAvailablePromptMetadata : IMessageMetadata
    {
        public string Title => "Update available";

        public string MainText => "New Manager version available: {0}. Press OK to start download.";

        public MessageBoxButtons ModalButtons => MessageBoxButtons.OKCancel;

        public MessageBoxIcon ModalIcon => MessageBoxIcon.Information;
    }
}
