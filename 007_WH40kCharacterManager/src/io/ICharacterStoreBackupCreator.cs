/*
 * Creates a backup of the character store.
 */
namespace WH40kCharacterManager.io;

public interface ICharacterStoreBackupCreator
{
    void Create();
}
