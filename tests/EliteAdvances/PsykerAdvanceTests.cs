/*
 * Assembles the main window from real settings, event managers, panel factories and the menu's
 * save handler, with every other dependency null. It then requests the character-dependent setup
 * and buys Psyker on the Elite advances tab. After waiting for the tabs to settle, it checks their
 * order, the granted aptitude and the shown corruption. Finally it raises corruption by one step,
 * saves through the menu, and reads the stored value back from the database file with plain
 * SQLite.
 */
using System.Windows.Forms;
using Microsoft.Data.Sqlite;
using WH40kCharacterManager.error.character;
using WH40kCharacterManager.gui;
using WH40kCharacterManager.gui.factory;
using WH40kCharacterManager.infrastructure.events;
using WH40kCharacterManager.io.database;
using WH40kCharacterManager.io.settings;
using WH40kCharacterManager.logic.character.change;
using WH40kCharacterManager.logic.character.save;
using WH40kCharacterManager.viewModel.main;
using Xunit;

namespace WH40kCharacterManager.Tests.EliteAdvances;

/// <summary>The main window joined as <see cref="Program.CreateMainForm"/> joins it, on a stored character with Willpower 40 and
/// Fellowship 30: Psyker is bought on the Elite advances tab and the tabs show what it gave; a later change and save keep it.</summary>
[Collection(nameof(Database.GameDatabaseTests))]
public sealed class PsykerAdvanceTests
{
    [Fact]
    public async Task PsykerNeedsWillpowerAndItsCorruptionIsShownAndKeptAfterAChangeAndSave()
    {
        using var stored = new LoadedCharacter("UPDATE CharacterCharacteristics SET value = 40, minimumValue = 40 WHERE characteristicId = 8;");
        var character = stored.Context.CurrentCharacter;
        // The settings file is looked up in the process's current directory.
        var settings = new CoreSettingsFileRepository(new SettingsFile(Path.Combine(Environment.CurrentDirectory, "settings.txt")));
        // This one manager is passed for both component-event parameters of the panel factories,
        // the main form view model and the tab view model, so all of them share its requests.
        var components = new CharacterDependentComponentsUpdateEventManager();
        var states = new CharacterStateChangeEventManager();
        var panels = new MainPanelFactoriesManager(stored.Context, stored.Repository, stored.Provider, settings, null!, components, components, null!);
        var menu = new MenuStripViewModel(stored.Context,
            new ConfigAwareCurrentCharacterSaveHandler(stored.Repository, settings, new CharacterSavePreparationHandlerSource(settings)),
            null!, null!, components, states);
        using var form = new MainForm(new MainFormViewModel(components, components, states, settings), menu,
            new MainTabPanelViewModel(stored.Context, panels, settings, null!, components, states),
            null!, null!, null!, null!, null!, null!, new UserActivityForErrorRepository(), null!);
        Control Page(string name) => form.TabControl.TabPages.Cast<TabPage>().Single(page => page.Text == name);
        // The pages are searched only after this setup request has been raised on the shared
        // manager.
        components.RequestCharacterDependentComponentsSetup();

        // Descendants walks the whole page, and the Psyker row is the only TableLayoutPanel whose
        // first control reads Psyker.
        var buy = ControlTree.Descendants(Page("Elite advances")).OfType<TableLayoutPanel>()
            .Single(row => row.Controls[0].Text == "Psyker").Controls.OfType<Button>().Single();
        Assert.True(buy.Enabled);
        ControlTree.Click(buy);

        // The test waits up to 30 seconds for the form to show ten tabs, then checks their exact
        // names and order.
        Assert.True(SpinWait.SpinUntil(() => form.TabControl.TabCount == 10, TimeSpan.FromSeconds(30)));
        Assert.Equal(new[] { "Character", "Corruption and insanity", "Elite advances", "Characteristics", "Skills", "Talents", "Powers",
                             "Plans", "Notes", "Changes history" },
            form.TabControl.TabPages.Cast<TabPage>().Select(page => page.Text));
        Assert.Contains(character.Aptitudes, aptitude => aptitude.Name == "Psyker");
        var corruption = ControlTree.Descendants(Page("Corruption and insanity")).OfType<NumericUpDown>().First();
        // Only the range 4 to 13 is checked, not an exact amount of corruption.
        Assert.InRange(corruption.Value, 4, 13);
        // UpButton moves the value up by one increment, and the save below must carry this change
        // into the database.
        corruption.UpButton();
        await menu.UpdateCurrentCharacterAsync();

        // The stored value is read straight from the database file, not through the program's
        // repository. Microsoft.Data.Sqlite returns integer columns as long, hence the cast on the
        // expected value.
        using var sql = new SqliteConnection($"Data Source={LocalCharacterDbContext.DatabaseName}");
        sql.Open();
        using var command = sql.CreateCommand();
        command.CommandText = "SELECT corruption FROM Characters WHERE id = 1";
        Assert.Equal((long)corruption.Value, command.ExecuteScalar());
    }
}
