/*
 * Contract for asynchronously saving the changes of a given Character.
 */
using WH40kCharacterManager.data.dto.character;

namespace WH40kCharacterManager.logic.character.save;

public interface ICurrentCharacterSaveHandler
{
    Task SaveChangesAsync(Character character);
}
