namespace WH40kCharacterManager.io.database;

/// <summary>Copies the character database, before a download changes it, to a backup file beside it.</summary>
public sealed class CharacterDatabaseBackupCreator : ICharacterStoreBackupCreator
{
    public const string BackupFileName = "CharacterData.backup.db";

    public void Create() => File.Copy(LocalCharacterDbContext.DatabaseName, BackupFileName, overwrite: true);
}
