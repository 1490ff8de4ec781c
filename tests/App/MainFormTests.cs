using System.Reflection;
using System.Windows.Forms;
using WH40kCharacterManager.gui;
using WH40kCharacterManager.io.database;
using WH40kCharacterManager.io.settings;
using Xunit;

namespace WH40kCharacterManager.Tests;

/// <summary>The composition as <see cref="Program.Main"/> starts it, without Application.Run: the window opens with its
/// menu and no character, and its Load reopens the remembered character with one tab per section.</summary>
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

        Assert.Equal(new[] { "Character", "Remote", "Tools", "Help", "Add XP" },
            withoutCharacter.MenuStrip.Items.Cast<ToolStripItem>().Select(item => item.Text));
        Assert.False(withoutCharacter.MenuStrip.Items[4].Enabled);
        Assert.Equal(0, withoutCharacter.TabControl.TabCount);

        new RememberedCharacterFileRepository(new SettingsFile(settingsPath)).SetRememberedCharacter(1);
        using MainForm form = Program.CreateMainForm(connection, new SettingsFile(settingsPath));
        typeof(Form).GetMethod("OnLoad", BindingFlags.Instance | BindingFlags.NonPublic)!.Invoke(form, new object[] { EventArgs.Empty });

        Assert.True(SpinWait.SpinUntil(() => form.TabControl.TabCount > 0, TimeSpan.FromSeconds(30)));
        Assert.Equal(new[] { "Character", "Corruption and insanity", "Elite advances", "Characteristics", "Skills", "Talents", "Plans",
                             "Notes", "Changes history" },
            form.TabControl.TabPages.Cast<TabPage>().Select(page => page.Text));
        Assert.True(form.MenuStrip.Items[4].Enabled);
    }
}
