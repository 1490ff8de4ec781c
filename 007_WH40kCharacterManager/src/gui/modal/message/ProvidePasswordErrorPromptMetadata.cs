/*
 * Metadata for PROVIDE_PASSWORD_ERROR_PROMPT, shown through Display as an OK-only error box titled
 * Error, with fixed text and no placeholders.
 */
namespace WH40kCharacterManager.gui.modal.message
{
    using System.Windows.Forms;

    public sealed class ProvidePasswordErrorPromptMetadata : IMessageMetadata
    {
        public MessageBoxButtons ModalButtons => MessageBoxButtons.OK;

        public string Title => "Error";

        public string MainText => "Please provide password";

        public MessageBoxIcon ModalIcon => MessageBoxIcon.Error;
    }
}
