using WH40kCharacterManager.io.settings;
using Xunit;

namespace WH40kCharacterManager.Tests;

public sealed class SettingsTests : IDisposable
{
    private readonly string _folder = Path.Combine(Path.GetTempPath(), "wh40k-settings-" + Guid.NewGuid());

    private string SettingsPath => Path.Combine(_folder, "settings.txt");

    public void Dispose()
    {
        if (Directory.Exists(_folder))
            Directory.Delete(_folder, true);
    }

    [Fact]
    public void ChangedSettingsAndRememberedCharacterAreThereAfterRestart()
    {
        var repository = new CoreSettingsFileRepository(new SettingsFile(SettingsPath));
        int? announcedRows = null;
        repository.RowsPerPageChanged += rows => announcedRows = rows;

        repository.SaveCoreSettings(repository.GetCoreSettings() with { RowsPerPage = 25, IsMasterMode = true });
        new RememberedCharacterFileRepository(new SettingsFile(SettingsPath)).SetRememberedCharacter(7);

        var restarted = new CoreSettingsFileRepository(new SettingsFile(SettingsPath));
        Assert.Equal(25, announcedRows);
        Assert.Equal(25, restarted.GetCoreSettings().RowsPerPage);
        Assert.True(restarted.GetIsMasterMode());
        Assert.True(new RememberedCharacterFileRepository(new SettingsFile(SettingsPath)).TryGetRememberedCharacterId(out long id));
        Assert.Equal(7, id);
    }

    [Theory]
    [InlineData(7, false)]
    [InlineData(8, true)]
    public void RememberedCharacterIsForgottenOnlyWhenItIsDeleted(long deletedId, bool stillRemembered)
    {
        var repository = new RememberedCharacterFileRepository(new SettingsFile(SettingsPath));
        repository.SetRememberedCharacter(7);

        repository.ResetRememberedCharacterIfDeleted(deletedId);

        Assert.Equal(stillRemembered, repository.TryGetRememberedCharacterId(out _));
    }
}
