/*
 * Builds the notes tab for the character current when GetPanel is called.
 */
using WH40kCharacterManager.logic.character;

namespace WH40kCharacterManager.gui.factory;

public sealed class NotesPanelFactory : ITabContentFactory, INotesPanelFactory
{
    private readonly CharacterContext _characterContext;

    public NotesPanelFactory(CharacterContext characterContext) => _characterContext = characterContext;

    public NotesPanel GetPanel() => new(_characterContext.CurrentCharacter);

    public UserControl GetTabContent() => GetPanel();
}
