/*
 * Copies character data into a new store asynchronously.
 */
namespace WH40kCharacterManager.io;

public interface ICharacterUpdateMigrationManager
{
    Task CopyCharacterDataToNewStoreAsync();
}
