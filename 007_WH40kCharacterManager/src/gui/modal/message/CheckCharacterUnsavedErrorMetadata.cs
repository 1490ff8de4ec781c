/*
 * Metadata for CHECK_CHARACTER_UNSAVED_ERROR: an untitled OK error box in which {0} receives the
 * caller's first placeholder value, placed after the colon.
 */
namespace WH40kCharacterManager.gui.modal.message
{
    using System.Windows.Forms;

    public sealed class CheckCharacterUnsavedErrorMetadata : IMessageMetadata
    {
        public MessageBoxButtons ModalButtons => MessageBoxButtons.OK;

        public string Title => string.Empty;

        public string MainText => "An error occured while checking if character is unsaved: {0}";

        public MessageBoxIcon ModalIcon => MessageBoxIcon.Error;
    }
}
