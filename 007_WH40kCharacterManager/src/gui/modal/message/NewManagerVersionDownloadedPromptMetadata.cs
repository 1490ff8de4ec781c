/*
 * Metadata for NEW_MANAGER_VERSION_DOWNLOADED_PROMPT in WindowsUserChoiceHandler: fixed text with
 * OKCancel buttons, so ShowOkCancelPrompt returns true only when the user presses OK.
 */
namespace WH40kCharacterManager.gui.modal.message
{
    using System.Windows.Forms;

    public sealed class NewManagerVersionDownloadedPromptMetadata : IMessageMetadata
    {
        public string Title => "Update downloaded";

        public string MainText => "New version downloaded. Press OK to reinstall application.";

        public MessageBoxButtons ModalButtons => MessageBoxButtons.OKCancel;

        public MessageBoxIcon ModalIcon => MessageBoxIcon.Information;
    }
}
