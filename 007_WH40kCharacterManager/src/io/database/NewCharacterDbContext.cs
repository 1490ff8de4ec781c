using CharacterData.io.database;

namespace WH40kCharacterManager.io.database;

public sealed class NewCharacterDbContext : CharacterDesktopDbContext
{
    public NewCharacterDbContext() : base(@"WH40k Character Manager\" + LocalCharacterDbContext.DatabaseName)
    {
    }
}
