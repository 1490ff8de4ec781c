/*
 * Describes the CHARACTER_SAVED box: an untitled OK box with an information icon, where {0}
 * receives the caller's first placeholder value.
 */
namespace WH40kCharacterManager.gui.modal.message
{
    using System.Windows.Forms;

    public sealed class CharacterSavedMessageMetadata : IMessageMetadata
    {
        public MessageBoxButtons ModalButtons => MessageBoxButtons.OK;

        public string Title => string.Empty;

        public string MainText => "Character {0} successfully saved";

        public MessageBoxIcon ModalIcon => MessageBoxIcon.Information;
    }
}
