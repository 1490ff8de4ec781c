/*
 * Each test builds a LoadedCharacter, a disposable stored character (id 1, named Ione). The test
 * then drives a menu view model, a context or a handler against it, and reads the outcome straight
 * from the SQLite file with Query. The settings file is read from the working folder. The
 * Database.GameDatabaseTests collection groups these tests with the other tests on that database.
 */
using System.IO.Compression;
using CharacterManagementData.logic;
using Microsoft.Data.Sqlite;
using WH40kCharacterManager.infrastructure.events;
using WH40kCharacterManager.io;
using WH40kCharacterManager.io.database;
using WH40kCharacterManager.io.settings;
using WH40kCharacterManager.logic.character.change;
using WH40kCharacterManager.logic.character.choice;
using WH40kCharacterManager.logic.character.save;
using WH40kCharacterManager.viewModel.main;
using Xunit;

namespace WH40kCharacterManager.Tests;

/// <summary>The menu's jobs on a stored character: XP added and saved, the character deleted, an update's new folder prepared.</summary>
[Collection(nameof(Database.GameDatabaseTests))]
public sealed class CharacterJobsTests
{
    [Fact]
    public async Task AddedXpIsSavedAndRecordedInTheHistory()
    {
        using var stored = new LoadedCharacter();
        var settings = new CoreSettingsFileRepository(new SettingsFile(Path.Combine(Environment.CurrentDirectory, "settings.txt")));
        // The save handler combines the repository with settings-dependent save preparation. The
        // two null! arguments are parameters this XP path does not reach.
        var menu = new MenuStripViewModel(stored.Context,
            new ConfigAwareCurrentCharacterSaveHandler(stored.Repository, settings, new CharacterSavePreparationHandlerSource(settings)),
            null!, null!, new CharacterDependentComponentsUpdateEventManager(), new CharacterStateChangeEventManager());

        menu.AddXp(500);
        // Adding XP alone must make the current character count as unsaved, and saving must clear
        // that state again.
        Assert.True(await menu.CheckIfCurrentCharacterIsUnsavedAsync());
        await menu.UpdateCurrentCharacterAsync();

        Assert.False(await menu.CheckIfCurrentCharacterIsUnsavedAsync());
        // The stored character has 1000 XP to spend, so 1000 plus the 500 added gives 1500 in the
        // table.
        Assert.Equal(1500L, Query("SELECT xpToSpend FROM Characters WHERE id = 1"));
        // The change history stores its change set as JSON text, so a LIKE on the "XpAdded":500
        // fragment finds the row written by this save.
        Assert.Equal(1L, Query("SELECT count(*) FROM CharacterChanges WHERE changeSet LIKE '%\"XpAdded\":500%'"));
    }

    [Fact]
    public async Task ActivationKeepsThePowersBoughtBeforeIt()
    {
        // inactive, 300 of its 1000 starting XP spent on Precognition (200) and the rest of its creation
        using var stored = new LoadedCharacter("UPDATE Characters SET active = 0, backupXp = 700, xpToSpend = 0;" +
            "INSERT INTO CharacterPowers (characterId, howMany, minimumHowMany, powerId) VALUES (1, 1, 0, 2);");

        await stored.Context.SaveCurrentCharacterAsync();

        // Saving activates the character: active becomes 1, and the power's minimumHowMany rises
        // to its howMany of 1, so the power bought earlier can no longer be unbought. SQLite
        // returns integers as boxed longs, hence the casts.
        Assert.Equal((1L, 1L), ((long)Query("SELECT active FROM Characters"), (long)Query("SELECT minimumHowMany FROM CharacterPowers")));
        Assert.Equal(1, stored.Context.CurrentCharacter.GetPsychicPowerByName("Precognition")!.MinimumHowMany);
        // 300 is the 1000 starting XP minus the 700 held in backupXp.
        Assert.Equal(300, stored.Context.CurrentCharacter.XpSpent);
    }

    [Fact]
    public async Task DeletedCharacterIsGoneAndForgotten()
    {
        using var stored = new LoadedCharacter();
        var remembered = new RememberedCharacterFileRepository(new SettingsFile(Path.Combine(Environment.CurrentDirectory, "settings.txt")));
        // The character is remembered first, so the asserts below can show that deleting it also
        // forgets it.
        remembered.SetRememberedCharacter(1);

        await new CharacterToDeleteChoiceHandler(stored.Context, stored.Repository, remembered, null!,
            new CharacterDependentComponentsUpdateEventManager()).HandleCharacterChosenAsync(1);

        Assert.Empty(await stored.Repository.GetAllCharactersAsync());
        Assert.False(remembered.TryGetRememberedCharacterId(out _));
        // With the deleted character unloaded, reading CurrentCharacter throws.
        Assert.ThrowsAny<Exception>(() => stored.Context.CurrentCharacter);
    }

    [Fact]
    public async Task UpdateCopiesTheCharactersIntoTheNewFolderAndKeepsTheOldStore()
    {
        using var stored = new LoadedCharacter();
        string package = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".zip");
        // Builds an update package holding one entry: the database file from the program's build
        // output (its bin folder, same configuration, net48).
        using (var archive = ZipFile.Open(package, ZipArchiveMode.Create))
            archive.CreateEntryFromFile(Path.Combine(AppContext.BaseDirectory, "..", "..", "..", "..", "007_WH40kCharacterManager", "bin",
                new DirectoryInfo(AppContext.BaseDirectory.TrimEnd(Path.DirectorySeparatorChar)).Parent!.Name, "net48",
                LocalCharacterDbContext.DatabaseName), LocalCharacterDbContext.DatabaseName);

        using (var content = File.OpenRead(package))
            new UpdateContentManager().ExtractUpdateContent(content);
        // The package is deleted only after the using block has closed the read stream.
        File.Delete(package);
        // Order: extract the update, copy the characters into the new store, then move the old
        // store to its backup name. The asserts find Ione in both files, and the working-folder
        // database gone.
        await stored.Repository.CopyCharacterDataToNewStoreAsync();
        new CharacterStoreBackupManager().Move();

        Assert.Equal("Ione", Query("SELECT name FROM Characters", Path.Combine(UpdateContentManager.UpdateFolderName, LocalCharacterDbContext.DatabaseName)));
        Assert.Equal("Ione", Query("SELECT name FROM Characters", CharacterStoreBackupManager.BackupName));
        Assert.False(File.Exists(LocalCharacterDbContext.DatabaseName));
    }

    private static object Query(string sql, string database = LocalCharacterDbContext.DatabaseName)
    {
        // Each call opens its own connection and returns the first column of the first row. The
        // default is the database in the working folder.
        using var connection = new SqliteConnection($"Data Source={database}");
        connection.Open();
        using var command = connection.CreateCommand();
        command.CommandText = sql;
        return command.ExecuteScalar()!;
    }
}
