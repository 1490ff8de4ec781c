/*
 * Exposes one save-preparation handler instance through a read-only property.
 */
namespace WH40kCharacterManager.logic.character.save;

public interface ICharacterSavePreparationHandlerSource
{
    ICharacterSavePreparationHandler CharacterSavePreparationHandler { get; }
}
