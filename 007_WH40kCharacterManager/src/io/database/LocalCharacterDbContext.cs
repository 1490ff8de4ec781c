/*
 * Binds the desktop character context to the database file named by DatabaseName.
 */
using CharacterData.io.database;

namespace WH40kCharacterManager.io.database;

public sealed class LocalCharacterDbContext : CharacterDesktopDbContext
{
    /// <summary>
    /// NewCharacterDbContext reuses this name for its copy inside the update folder.
    /// </summary>
    public const string DatabaseName = "CharacterData.db";

    public LocalCharacterDbContext() : base(DatabaseName)
    {
    }
}
