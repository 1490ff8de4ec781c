/*
 * Builds the character creation dialog asynchronously, returning it through a Task.
 */
using WH40kCharacterManager.gui.characterCreation;

namespace WH40kCharacterManager.gui.factory;

public interface ICharacterCreationDialogFactory
{
    Task<CharacterCreationDialog> GetCharacterCreationDialogAsync();
}
