/*
 * Binds a rich text box to the character's notes, showing null notes as empty text and writing
 * every edit back.
 */
using GuiBaseClasses;

namespace WH40kCharacterManager.gui {
    public sealed partial class NotesPanel : MainPanelBase {
        private readonly CharacterData.data.dto.character.interfaces.ICharacterWithEditableNotes _character;

        public NotesPanel(CharacterData.data.dto.character.interfaces.ICharacterWithEditableNotes character) {
            InitializeComponent();

            _character = character;
            _notesBox.Text = _character.Notes ?? string.Empty;

            // Subscribed after the initial text is set, so loading does not write the notes
            // straight back.
            _notesBox.TextChanged += HandleNotesChanged;
        }

        private void HandleNotesChanged(object? sender, EventArgs e) {
            _character.Notes = _notesBox.Text;
        }
    }
}
