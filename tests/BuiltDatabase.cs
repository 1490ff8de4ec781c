using WH40kCharacterManager.io.database;

namespace WH40kCharacterManager.Tests;

/// <summary>The CharacterData.db the build of 007 makes (bin/&lt;this configuration&gt;/net48), for tests that use a copy of it.</summary>
internal static class BuiltDatabase
{
    /// <summary>
    /// Trimmed so DirectoryInfo.Parent gives the configuration folder: for bin/Debug/net8.0/ it
    /// gives Debug, not net8.0.
    /// </summary>
    private static readonly string BaseFolder = AppContext.BaseDirectory.TrimEnd(Path.DirectorySeparatorChar);

    /// <summary>Copies the database into <paramref name="folder"/> (created if missing) and returns the copy's path.</summary>
    public static string CopyInto(string folder)
    {
        string database = Path.Combine(Directory.CreateDirectory(folder).FullName, LocalCharacterDbContext.DatabaseName);
        // File.Copy does not overwrite, so the target folder must not already hold the database.
        File.Copy(Path.Combine(BaseFolder, "..", "..", "..", "..", "007_WH40kCharacterManager", "bin",
            new DirectoryInfo(BaseFolder).Parent!.Name, "net48", LocalCharacterDbContext.DatabaseName), database);
        return database;
    }

    /// <summary>Copies the database into <paramref name="folder"/>, makes that the working folder (the program reads the
    /// database from there) and opens it with the program's connection manager.</summary>
    public static CharacterDatabaseConnectionManager OpenIn(string folder)
    {
        CopyInto(folder);
        // The working folder is process-wide, which is why tests run one at a time.
        Environment.CurrentDirectory = folder;
        return new CharacterDatabaseConnectionManager();
    }
}
