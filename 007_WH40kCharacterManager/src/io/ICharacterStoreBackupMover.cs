/*
 * Moves the character store backup.
 */
namespace WH40kCharacterManager.io;

public interface ICharacterStoreBackupMover
{
    void Move();
}
