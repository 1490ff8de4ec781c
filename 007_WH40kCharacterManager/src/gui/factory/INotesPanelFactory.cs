/*
 * Creates a NotesPanel.
 */
namespace WH40kCharacterManager.gui.factory;

public interface INotesPanelFactory
{
    NotesPanel GetPanel();
}
