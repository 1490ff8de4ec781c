namespace WH40kCharacterManager.io.database;

/// <summary>Keeps a copy of the local character store next to it: before a download from the remote store, and as the
/// old store when an update replaces the program folder.</summary>
public sealed class CharacterStoreBackupManager : ICharacterStoreBackupCreator, ICharacterStoreBackupMover
{
    public const string BackupName = LocalCharacterDbContext.DatabaseName + ".backup";

    public void Create() => File.Copy(LocalCharacterDbContext.DatabaseName, BackupName, true);

    public void Move()
    {
        File.Delete(BackupName);
        File.Move(LocalCharacterDbContext.DatabaseName, BackupName);
    }
}
