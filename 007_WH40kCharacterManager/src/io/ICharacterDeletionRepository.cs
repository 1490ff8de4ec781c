/*
 * Deletes the character with the given id asynchronously.
 */
using System.Threading.Tasks;

namespace WH40kCharacterManager.io;

public interface ICharacterDeletionRepository
{
    Task DeleteChosenCharacterAsync(long characterId);
}
