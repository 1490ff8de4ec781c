/*
 * Builds the real main window with Program.CreateMainForm and raises its Load by reflection,
 * without Application.Run or showing the window. Modal dialogs block the calling thread in their
 * own message loop, so each test starts a WinForms Timer before the click that opens them. The
 * timer ticks on the UI thread inside that loop, records or fills the open windows, and answers or
 * closes them. Between steps, SpinWait.SpinUntil with Application.DoEvents keeps messages flowing
 * while the asynchronous loads and saves finish, up to 30 seconds each.
 */
using System.Reflection;
using System.Windows.Forms;
using CharacterData.data.dto.mutation;
using Microsoft.Data.Sqlite;
using WH40kCharacterManager.gui;
using WH40kCharacterManager.gui.modal;
using WH40kCharacterManager.io.database;
using WH40kCharacterManager.io.settings;
using Xunit;

namespace WH40kCharacterManager.Tests;

/// <summary>The composition as <see cref="Program.Main"/> starts it, without Application.Run: the window opens with its
/// menu and no character, its Load reopens the remembered character with one tab per section, an abandoned New character brings it back, an added mutation shows on the other tabs at once, and a menu job that fails
/// on the database, or buying an elite advance that does, ends in the error report question; settings are saved with no character open.</summary>
[Collection(nameof(Database.GameDatabaseTests))]
public sealed class MainFormTests
{
    [Fact]
    public void MainWindowOpensWithoutCharacterAndReopensTheRememberedOne()
    {
        using var stored = new LoadedCharacter();
        string settingsPath = Path.Combine(Environment.CurrentDirectory, "settings.txt");
        using var connection = new CharacterDatabaseConnectionManager();
        using MainForm withoutCharacter = Program.CreateMainForm(connection, new SettingsFile(settingsPath));

        // Menu order matters to the other tests: item 4 is Add XP, item 0 is Character, and item 2
        // is Tools.
        Assert.Equal(new[] { "Character", "Remote", "Tools", "Help", "Add XP" },
            withoutCharacter.MenuStrip.Items.Cast<ToolStripItem>().Select(item => item.Text));
        Assert.False(withoutCharacter.MenuStrip.Items[4].Enabled);
        // No character is open, so the window has no tabs and Add XP is disabled.
        Assert.Equal(0, withoutCharacter.TabControl.TabCount);

        using MainForm form = OpenedWithTheRememberedCharacter(connection);
        Assert.Equal(new[] { "Character", "Corruption and insanity", "Elite advances", "Characteristics", "Skills", "Talents", "Plans",
                             "Notes", "Changes history" },
            form.TabControl.TabPages.Cast<TabPage>().Select(page => page.Text));
        Assert.True(form.MenuStrip.Items[4].Enabled);
    }

    [Fact]
    public void AbandonedCreationBringsBackTheCharacterWithAddXp()
    {
        using var stored = new LoadedCharacter();
        using var connection = new CharacterDatabaseConnectionManager();
        using MainForm form = OpenedWithTheRememberedCharacter(connection);
        // Tabs can appear before Add XP is enabled, so the test waits for the menu item as well.
        Assert.True(SpinWait.SpinUntil(() => form.MenuStrip.Items[4].Enabled, TimeSpan.FromSeconds(30)));

        var asked = new List<string>();
        // Every 100 ms, the timer closes the creation dialog and answers Yes to any other window,
        // such as the question asked while the dialog is closing.
        using var closeAndAnswerYes = new System.Windows.Forms.Timer { Interval = 100 };
        closeAndAnswerYes.Tick += (_, _) =>
        {
            // ToList takes a snapshot, because closing forms changes Application.OpenForms during
            // the loop.
            foreach (Form open in Application.OpenForms.Cast<Form>().Where(open => open != form).ToList())
            {
                if (open is WH40kCharacterManager.gui.characterCreation.CharacterCreationDialog)
                    open.BeginInvoke(new Action(open.Close)); // its closing asks, in a message box, whether to abandon
                else
                {
                    asked.Add(open.Text);
                    // Setting DialogResult on a modal form closes it with that result.
                    open.DialogResult = DialogResult.Yes;
                }
            }
        };
        closeAndAnswerYes.Start();
        ((ToolStripMenuItem)form.MenuStrip.Items[0]).DropDownItems[0].PerformClick();

        // Waits until a question has been answered and the main window is enabled again after the
        // modal dialogs.
        Assert.True(SpinWait.SpinUntil(() => { Application.DoEvents(); return asked.Count > 0 && form.Enabled; }, TimeSpan.FromSeconds(30)));
        // Exactly one question was asked, and its title was Character creation. The nine tabs and
        // the enabled Add XP show that the previous character came back.
        Assert.Equal(new[] { "Character creation" }, asked);
        Assert.True(form.MenuStrip.Items[4].Enabled);
        Assert.Equal(9, form.TabControl.TabCount);
    }

    [Fact]
    public void AddedMutationIsShownAtOnceOnTheCharacteristicsTab()
    {
        using var stored = new LoadedCharacter();
        using var connection = new CharacterDatabaseConnectionManager();
        using MainForm form = OpenedWithTheRememberedCharacter(connection);
        // Single finds the tab by its caption and throws if there is none or more than one.
        Control Page(string name) => form.TabControl.TabPages.Cast<TabPage>().Single(page => page.Text == name);
        // The first combo box on the corruption tab is taken to be the mutation picker.
        var mutations = ControlTree.Descendants(Page("Corruption and insanity")).OfType<ComboBox>().First();

        mutations.SelectedItem = mutations.Items.Cast<StandaloneMutation>().Single(m => m.Name == "Malformed Hands"); // WS and BS -10
        ControlTree.Click(ControlTree.Descendants(Page("Corruption and insanity")).OfType<Button>().Single(b => b.Text == "Add mutation"));

        var weaponSkill = ControlTree.Descendants(Page("Characteristics")).OfType<TableLayoutPanel>()
            .Single(row => row.Controls.OfType<Label>().Any(l => l.Text == "Weapon Skill"));
        // In the row labelled Weapon Skill, the second label holds the value. It must read 20
        // straight after the click, without a reload.
        Assert.Equal("20", weaponSkill.Controls.OfType<Label>().ElementAt(1).Text);
    }

    [Fact]
    public void LoadCharacterOnADamagedDatabaseAsksWhetherToSendAnErrorReport()
    {
        using var stored = new LoadedCharacter();
        using var connection = new CharacterDatabaseConnectionManager();
        using MainForm form = OpenedWithTheRememberedCharacter(connection);
        // The table is dropped only after the character has been loaded, so only the next Load
        // character fails.
        using (var sql = new SqliteConnection($"Data Source={LocalCharacterDbContext.DatabaseName}"))
        {
            sql.Open();
            using var command = sql.CreateCommand();
            command.CommandText = "DROP TABLE Characters";
            command.ExecuteNonQuery();
        }

        var asked = new List<string>();
        using var answerNo = new System.Windows.Forms.Timer { Interval = 100 };
        answerNo.Tick += (_, _) =>
        {
            foreach (Form box in Application.OpenForms.Cast<Form>().Where(open => open != form).ToList())
            {
                asked.Add(box.Text);
                // Answering No declines the error report. The test only checks that the question's
                // title was Unexpected error.
                box.DialogResult = DialogResult.No;
            }
        };
        answerNo.Start();
        ((ToolStripMenuItem)form.MenuStrip.Items[0]).DropDownItems[1].PerformClick();

        Assert.True(SpinWait.SpinUntil(() => { Application.DoEvents(); return asked.Count > 0; }, TimeSpan.FromSeconds(30)));
        Assert.Equal(new[] { "Unexpected error" }, asked);
    }

    [Fact]
    public void BuyingAnEliteAdvanceThatFailsOnTheDatabaseAsksWhetherToSendAnErrorReport()
    {
        // Influence 75: the Inquisitor's requirement; the Peer talent he gets is missing from the damaged database
        using var stored = new LoadedCharacter(@"UPDATE CharacterCharacteristics SET value = 75, minimumValue = 75 WHERE characteristicId = 10;
UPDATE Talents SET name = 'Peer (damaged)' WHERE name = 'Peer';");
        using var connection = new CharacterDatabaseConnectionManager();
        using MainForm form = OpenedWithTheRememberedCharacter(connection);
        // The Inquisitor row is the one whose first control reads Inquisitor. Its only button buys
        // the advance.
        var buy = ControlTree.Descendants(form.TabControl.TabPages.Cast<TabPage>().Single(page => page.Text == "Elite advances"))
            .OfType<TableLayoutPanel>().Single(row => row.Controls[0].Text == "Inquisitor").Controls.OfType<Button>().Single();

        var asked = new List<string>();
        using var answerNo = new System.Windows.Forms.Timer { Interval = 100 };
        answerNo.Tick += (_, _) =>
        {
            foreach (Form box in Application.OpenForms.Cast<Form>().Where(open => open != form).ToList())
            {
                asked.Add(box.Text);
                box.DialogResult = DialogResult.No; // the Forbidden Lore speciality is asked first: cancelled
            }
        };
        answerNo.Start();
        ControlTree.Click(buy);

        // The speciality question comes before the error, so the test waits for the error window's
        // title specifically, then checks that it was the last window seen.
        Assert.True(SpinWait.SpinUntil(() => { Application.DoEvents(); return asked.Contains("Unexpected error"); }, TimeSpan.FromSeconds(30)));
        Assert.Equal("Unexpected error", asked.Last());
    }

    [Fact]
    public void SettingsAreSavedWithNoCharacterOpen()
    {
        using var stored = new LoadedCharacter();
        var settings = new SettingsFile(Path.Combine(Environment.CurrentDirectory, "settings.txt"));
        using var connection = new CharacterDatabaseConnectionManager();
        using MainForm form = Program.CreateMainForm(connection, settings);

        // Counts the ticks that found the settings dialog open, so its values are set and saved on
        // the first of those ticks only.
        int ticksWithSettingsOpen = 0;
        using var saveThirtyRows = new System.Windows.Forms.Timer { Interval = 100 };
        saveThirtyRows.Tick += (_, _) =>
        {
            foreach (Form open in Application.OpenForms.Cast<Form>().Where(open => open != form).ToList())
            {
                // The post-increment makes the condition true only on the first tick that finds
                // the dialog. Any later tick that finds it goes to the else branch and closes it.
                if (open is SettingsDialog && ticksWithSettingsOpen++ == 0)
                {
                    // The first NumericUpDown is taken to be rows per page.
                    ControlTree.Descendants(open).OfType<NumericUpDown>().First().Value = 30;
                    ControlTree.Click(ControlTree.Descendants(open).OfType<Button>().Single(button => button.Text == "Save"));
                }
                else
                    open.Close(); // still open after Save, or an error window
            }
        };
        saveThirtyRows.Start();
        ((ToolStripMenuItem)form.MenuStrip.Items[2]).DropDownItems.Cast<ToolStripItem>().Single(item => item.Text == "Settings").PerformClick();

        // A count of 1 means Save closed the dialog before the next tick, so the dialog never had
        // to be closed by force.
        Assert.Equal(1, ticksWithSettingsOpen);
        // A new repository reads the file to confirm that 30 was saved while no character was
        // open.
        Assert.Equal(30, new CoreSettingsFileRepository(settings).GetCoreSettings().RowsPerPage);
    }

    /// <summary>The main window as Main starts it, the remembered character (the stored one) reopened at its Load.</summary>
    internal static MainForm OpenedWithTheRememberedCharacter(CharacterDatabaseConnectionManager connection, SettingsFile? settings = null)
    {
        settings ??= new SettingsFile(Path.Combine(Environment.CurrentDirectory, "settings.txt"));
        // Character 1 is remembered before the window is built, so its Load reopens that
        // character.
        new RememberedCharacterFileRepository(settings).SetRememberedCharacter(1);
        MainForm form = Program.CreateMainForm(connection, settings);
        // OnLoad is protected. Invoking it raises Load as Show would, without showing the window.
        typeof(Form).GetMethod("OnLoad", BindingFlags.Instance | BindingFlags.NonPublic)!.Invoke(form, new object[] { EventArgs.Empty });
        // Load reopens the character asynchronously, so the first tab is the sign that it has
        // opened.
        Assert.True(SpinWait.SpinUntil(() => form.TabControl.TabCount > 0, TimeSpan.FromSeconds(30)));
        return form;
    }
}
