/*
 * Updates a character asynchronously, given the handler that prepares the save and the master mode
 * flag.
 */
using WH40kCharacterManager.data.dto.character;
using WH40kCharacterManager.logic.character.save;

namespace WH40kCharacterManager.io;

public interface ICurrentCharacterUpdateRepository
{
    Task PrepareAndUpdateCharacterAsync(Character character,
        ICharacterSavePreparationHandler characterSavePreparationHandler,
        bool isMasterMode);
}
