/*
 * Opens the desktop character context on a file with the local database's name inside the update
 * folder.
 */
using CharacterData.io.database;

namespace WH40kCharacterManager.io.database;

public sealed class NewCharacterDbContext : CharacterDesktopDbContext
{
    /// <summary>
    /// Only the folder differs from LocalCharacterDbContext, so the new store mirrors the local
    /// file name.
    /// </summary>
    public NewCharacterDbContext() : base(Path.Combine(UpdateContentManager.UpdateFolderName, LocalCharacterDbContext.DatabaseName))
    {
    }
}
