/*
 * Runs user creation, character upload and download, saving after an upload from the main window,
 * the settings dialog's credential handling, and error mail, against a sync server and an SMTP
 * mail drop that each test starts. Each instance gets its own temporary folder for settings,
 * credentials, server data and mail. Dispose stops both servers, then restores XDG_CONFIG_HOME and
 * the working folder before deleting the folder. CreateUserAsync is the first step for tests that
 * need a registered user; on success the credentials are in _credentials.
 */
using System.Net;
using System.Net.Http;
using System.Net.Sockets;
using System.Reflection;
using System.Windows.Forms;
using CharacterData.data.dto;
using CharacterData.data.dto.aptitude;
using CharacterData.logic.talentSet;
using CharacterManagementData.data.dto.character;
using CharacterSyncServer;
using Microsoft.Data.Sqlite;
using SmtpServer;
using WH40kCharacterManager.data;
using WH40kCharacterManager.error;
using WH40kCharacterManager.error.character;
using WH40kCharacterManager.gui;
using WH40kCharacterManager.gui.modal;
using WH40kCharacterManager.gui.remote;
using WH40kCharacterManager.io;
using WH40kCharacterManager.io.credentialsManager;
using WH40kCharacterManager.io.database;
using WH40kCharacterManager.io.email;
using WH40kCharacterManager.io.remote;
using WH40kCharacterManager.io.settings;
using WH40kCharacterManager.logic.character;
using WH40kCharacterManager.logic.character.change;
using WH40kCharacterManager.logic.character.state;
using WH40kCharacterManager.message;
using WH40kCharacterManager.viewModel.remote;
using WH40kCharacterManager.viewModel.remote.events;
using WH40kCharacterManager.viewModel.settings;
using WH40kCharacterManager.viewModel.settings.state;
using WH40kCharacterManager.viewModel.user;
using Xunit;

namespace WH40kCharacterManager.Tests.Remote;

/// <summary>
/// The remote jobs through the program's view models, against the sync server and SMTP stand-ins started here, with the
/// settings file, the credential store (under XDG_CONFIG_HOME) and a copy of the built CharacterData.db (the working
/// folder, so these run in the database tests' collection) in a temporary folder.
/// </summary>
[Collection(nameof(Database.GameDatabaseTests))]
public sealed class RemoteTests : IDisposable
{
    /// <summary>
    /// The same value is given to the SMTP server and written to the settings, so the two always
    /// match.
    /// </summary>
    private const string SmtpPassword = "stand-in mailbox password";

    private readonly string _folder = Path.Combine(Path.GetTempPath(), "RemoteTests-" + Guid.NewGuid().ToString("N"));
    private readonly string _previousFolder = Environment.CurrentDirectory;
    /// <summary>
    /// This may be null; passing null back in Dispose removes the variable rather than setting it
    /// to an empty value.
    /// </summary>
    private readonly string? _previousConfigHome = Environment.GetEnvironmentVariable("XDG_CONFIG_HOME");
    private readonly SyncServer _syncServer;
    private readonly SmtpMailDropServer _smtpServer;
    /// <summary>
    /// One HttpClient serves every remote client in a test and is disposed in Dispose.
    /// </summary>
    private readonly HttpClient _httpClient = new();
    private readonly SettingsFile _settingsFile;
    private readonly RemoteServerSettings _settings;
    private readonly UserCredentialsManagerRepository _credentials = new();
    private readonly Powers.Messages _messageDisplayer = new();

    public RemoteTests()
    {
        Directory.CreateDirectory(_folder);
        // Credentials stored during the test go under the temporary folder's config subfolder, not
        // the user's own.
        Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", Path.Combine(_folder, "config"));
        _settingsFile = new SettingsFile(Path.Combine(_folder, "settings.txt"));
        _settings = new RemoteServerSettings(_settingsFile);

        // FreePort asks the system for an unused loopback port and releases it, and the sync
        // server then listens on it; the port is only free at the moment it was checked.
        string prefix = $"http://localhost:{FreePort()}/";
        _syncServer = new SyncServer(prefix, Path.Combine(_folder, "sync-data"));
        _syncServer.Start();
        // Port 0 lets the mail drop choose its own port, which Port reports once Start has run.
        _smtpServer = new SmtpMailDropServer(0, Path.Combine(_folder, "mail"), SmtpPassword);
        _smtpServer.Start();
        // These settings are written after both servers have started, so the real SMTP port is
        // known.
        _settingsFile.Set(RemoteServerSettings.SyncServerAddressKey, prefix);
        _settingsFile.Set(RemoteServerSettings.SmtpPortKey, _smtpServer.Port.ToString());
        _settingsFile.Set(RemoteServerSettings.SmtpPasswordKey, SmtpPassword);
    }

    public void Dispose()
    {
        _syncServer.Dispose();
        _smtpServer.Dispose();
        _httpClient.Dispose();
        Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", _previousConfigHome);
        Environment.CurrentDirectory = _previousFolder;
        Directory.Delete(_folder, true);
    }

    [Fact]
    public async Task UserIsCreatedAndItsCredentialsStoredButATakenNameIsRefused()
    {
        // A successful creation also stores the username and password in _credentials.
        Assert.True(await CreateUserAsync("Ione", "ione@example.org", "secret"));
        Assert.Equal(new UserCredentials("Ione", "secret"), _credentials.GetCredentials());
        Assert.Equal(MessageType.USER_CREATED, Assert.Single(_messageDisplayer.Shown));

        // The name differs from "Ione" only in case and is still refused, and the refusal leaves
        // the stored credentials unchanged.
        Assert.False(await CreateUserAsync("ione", "other@example.org", "other"));
        Assert.Equal(MessageType.USERNAME_EMAIL_ALREADY_IN_USE, _messageDisplayer.Shown.Last());
        Assert.Equal(new UserCredentials("Ione", "secret"), _credentials.GetCredentials());
    }

    [Fact]
    public async Task LocalCharacterIsUploadedAndDownloadedBackIntoAnotherDatabase()
    {
        await CreateUserAsync("Ione", "ione@example.org", "secret");
        // The remote repository works with the credentials CreateUserAsync saved.
        var remote = new RemoteCharacterRepository(new RemoteCharacterClient(_httpClient, _settings), _credentials);
        var messages = new RemoteMessagesManager();
        var received = new List<string>();
        // Success texts are kept as they are, and errors get a prefix, so a failure shows up in
        // the assertions on received.
        messages.RemoteOperationPerformedSuccessfully += m => received.AddRange(m);
        messages.RemoteOperationEndedWithErrors += m => received.Add("error: " + string.Join(" ", m));

        long strengthId;
        // Each named database is its own copy of the built database, in a subfolder of the
        // temporary folder.
        using (var connection = OpenDatabase("first"))
        {
            var repository = connection.GetCharacterRepository();
            StandaloneAptitude strength = connection.GetStaticCharacterRelatedDataProvider().AptitudeSource.GetAllAptitudes()
                .Single(a => a.Name == "Strength");
            strengthId = strength.Id;
            await repository.InsertCharacterAsync(new CreatedCharacter
            {
                Name = "Ursula", Notes = "", CreationType = "DH2Default", TalentSet = TalentSet.ParseTalentSetName("DH2Default"),
                Aptitudes = [new ExtendedCharacterAptitude(strength)], Disorders = [new Disorder("Phobia")],
            });

            // NoCharacter gives a context with no open character, so the upload works from the
            // repository's stored characters.
            await new UploadViewModel(NoCharacter(), repository, remote, new CoreSettingsFileRepository(_settingsFile), messages)
                .UploadCharacterDataAsync();

            Assert.Equal(["Created character Ursula."], received);
            // After the upload the local row carries an ExternalId equal to the id the server
            // lists.
            long? externalId = Assert.Single(await repository.GetAllCharactersAsync()).ExternalId;
            Assert.Equal(externalId, Assert.Single(await remote.GetCharactersListFromExternalStoreAsync()).Id);
        }

        // Cleared so that the next assertion sees only the download's messages.
        received.Clear();
        using (var connection = OpenDatabase("second"))
        {
            var repository = connection.GetCharacterRepository();
            // The second copy starts without Ursula, and afterwards it holds exactly one
            // character: the one downloaded.
            await new DownloadViewModel(NoCharacter(), remote, repository, new CharacterStoreBackupManager(),
                new CoreSettingsFileRepository(_settingsFile), messages).DownloadCharacterDataAsync();

            Assert.Equal(["Created character Ursula."], received);
            var downloaded = await repository.ReadChosenSimpleCharacterAsync(Assert.Single(await repository.GetAllCharactersAsync()).Id);
            // Both databases are copies of the same built file, so the Strength id read from the
            // first must match in the second.
            Assert.Equal(strengthId, Assert.Single(downloaded.Aptitudes).AptitudeId);
            Assert.Equal("Phobia", Assert.Single(downloaded.Disorders).Name);
        }
    }

    [Fact]
    public void FateChangedAfterAnUploadOfTheOpenCharacterIsSaved()
    {
        // This test is synchronous because it needs this thread's Windows Forms message loop, so
        // the user is created with a blocking wait.
        CreateUserAsync("Ione", "ione@example.org", "secret").GetAwaiter().GetResult();
        using var stored = new LoadedCharacter(); // Fate 2
        using var connection = new CharacterDatabaseConnectionManager();
        using MainForm form = MainFormTests.OpenedWithTheRememberedCharacter(connection, _settingsFile);

        bool performed = false;
        // A Forms timer ticks on this thread's message loop every 100 ms, which keeps running
        // while the modal upload window is open.
        using var performAndAnswerYes = new System.Windows.Forms.Timer { Interval = 100 };
        performAndAnswerYes.Tick += (_, _) =>
        {
            // The open forms are copied with ToList, so forms closing during the loop do not
            // change the collection being enumerated.
            foreach (Form open in Application.OpenForms.Cast<Form>().Where(open => open != form).ToList())
            {
                if (open is not UploadWindow)
                    open.DialogResult = DialogResult.Yes; // the upload question and the messages
                else if (!performed)
                {
                    performed = true; // clicked after this tick, which would otherwise wait for the whole upload
                    // BeginInvoke queues the click on the window's thread instead of running it
                    // inside the Tick handler.
                    open.BeginInvoke(new Action(() => ControlTree.Click(ControlTree.Find<Button>(open, "_performButton"))));
                }
            }
        };
        performAndAnswerYes.Start();
        // Mono's WindowsFormsSynchronizationContext posts to a control made by the first thread that used it, maybe another
        // test's, which runs no message loop: the upload window's awaits are to go on on this thread, which runs its loop
        FieldInfo invokeControl =
            typeof(WindowsFormsSynchronizationContext).GetField("invoke_control", BindingFlags.Static | BindingFlags.NonPublic)!;
        // The old value is kept and put back in the finally block, so later tests see the original
        // control.
        object previousInvokeControl = invokeControl.GetValue(null);
        using var thisThreadsControl = new Control();
        // CreateControl makes the handle on this thread, so continuations posted through it run
        // here.
        thisThreadsControl.CreateControl();
        invokeControl.SetValue(null, thisThreadsControl);
        try
        {
            ((ToolStripMenuItem)form.MenuStrip.Items[1]).DropDownItems[0].PerformClick(); // returns when the upload window has closed
        }
        finally
        {
            invokeControl.SetValue(null, previousInvokeControl);
        }
        // performed shows that the timer found the upload window and clicked its perform button.
        Assert.True(performed);

        // Sets the only NumericUpDown on the first tab to 3; the first menu's third item then
        // saves.
        ControlTree.Descendants(form.TabControl.TabPages[0]).OfType<NumericUpDown>().Single().Value = 3;
        ((ToolStripMenuItem)form.MenuStrip.Items[0]).DropDownItems[2].PerformClick();

        // The database file in the working folder is opened directly, so the check does not go
        // through the program's own code.
        using var sql = new SqliteConnection($"Data Source={LocalCharacterDbContext.DatabaseName}");
        sql.Open();
        using var command = sql.CreateCommand();
        command.CommandText = "SELECT fate FROM Characters WHERE id = 1";
        // The save may finish later, so this polls for up to 30 seconds and calls DoEvents each
        // time to let queued continuations run; SQLite returns the integer column as a long.
        Assert.True(SpinWait.SpinUntil(() => { Application.DoEvents(); return (long)command.ExecuteScalar() == 3; }, TimeSpan.FromSeconds(30)));
    }

    [Fact]
    public void ChangedUsernameIsSavedWithTheStoredPasswordWhenThePasswordIsLeftEmptyButAnEmptyUsernameIsNot()
    {
        // The stored credentials give the state the original password that an empty password box
        // falls back to.
        _credentials.SaveCredentials(new UserCredentials("Ione", "secret"));
        var viewModel = new SettingsDialogViewModel(new CoreSettingsFileRepository(_settingsFile),
            new ValidCredentialsStateWithOriginalPassword(_credentials, _messageDisplayer, "Ione", "secret"));

        // A username of only whitespace counts as empty and blocks the save with a prompt.
        viewModel.HandleUsernameChanged(" ");
        Assert.False(viewModel.SaveSettings());
        Assert.Equal(MessageType.PROVIDE_USERNAME_ERROR_PROMPT, Assert.Single(_messageDisplayer.Shown));

        viewModel.HandleUsernameChanged("Ursula");
        // An empty password keeps the stored "secret" with the new username.
        viewModel.HandlePasswordChanged("");
        // `with` copies the settings record with only RowsPerPage changed.
        viewModel.CoreSettings = viewModel.CoreSettings with { RowsPerPage = 25 };
        Assert.True(viewModel.SaveSettings());
        Assert.Equal(new UserCredentials("Ursula", "secret"), _credentials.GetCredentials());
        // A new repository re-reads the file, which shows that the value was written out and not
        // only held in memory.
        Assert.Equal(25, new CoreSettingsFileRepository(_settingsFile).GetCoreSettings().RowsPerPage);
    }

    [Fact]
    public void StoredCredentialsAreClearedByEmptyingBothBoxesOfTheSettingsDialog()
    {
        _credentials.SaveCredentials(new UserCredentials("Ione", "secret"));
        var viewModel = new SettingsDialogViewModel(new CoreSettingsFileRepository(_settingsFile),
            new ValidCredentialsStateWithOriginalPassword(_credentials, _messageDisplayer, "Ione", "secret"));
        // The dialog opens with the stored credentials, and the test clears both boxes itself.
        using var dialog = new SettingsDialog(viewModel, _credentials.GetCredentials());

        ControlTree.Find<TextBox>(dialog, "_usernameBox").Text = "";
        ControlTree.Find<TextBox>(dialog, "_passwordBox").Text = "";
        ControlTree.Click(ControlTree.Find<Button>(dialog, "_saveButton"));

        // Emptying both boxes is accepted without any prompt, unlike an emptied username alone.
        Assert.Empty(_messageDisplayer.Shown);
        Assert.Equal(UserCredentials.EmptyCredentials, _credentials.GetCredentials());
    }

    [Fact]
    public async Task ErrorReportArrivesInTheMailFolder()
    {
        // The handler gathers character details for the report and mails it through a sender that
        // reads its SMTP settings from _settings.
        var handler = new UnexpectedExceptionHandlerWithMessageSending(new CharacterDetailsForErrorGeneratorFactory(),
            new ErrorEmailSender(_settings), _messageDisplayer);

        await handler.HandleAsync(new InvalidOperationException("The warp is leaking."), "Unexpected error");

        Assert.Equal(MessageType.ERROR_MESSAGE_SENT_SUCCESSFULLY, Assert.Single(_messageDisplayer.Shown));
        // The mail drop writes each message it receives as a file in the mail folder, so exactly
        // one file must be there.
        string message = File.ReadAllText(Assert.Single(Directory.GetFiles(Path.Combine(_folder, "mail"))));
        Assert.Contains("Subject: Unexpected error", message);
        Assert.Contains("The warp is leaking.", message);
    }

    /// <summary>
    /// Fills in the fields in the order the form would, then creates the user; the task's result is
    /// true when creation succeeded.
    /// </summary>
    private Task<bool> CreateUserAsync(string name, string email, string password)
    {
        var viewModel = new UserCreationViewModel(new RemoteUserRepository(_httpClient, _settings), _credentials, _messageDisplayer);
        viewModel.HandleUsernameChanged(name);
        viewModel.HandleEmailChanged(email);
        viewModel.HandlePasswordChanged(password);
        return viewModel.CreateUserAsync();
    }

    private CharacterDatabaseConnectionManager OpenDatabase(string name) => BuiltDatabase.OpenIn(Path.Combine(_folder, name));

    /// <summary>
    /// A context with no current character, for view models that need one but work from
    /// repositories here.
    /// </summary>
    private static CharacterContext NoCharacter() =>
        new(new NoCurrentCharacterState(null!, null!, null!, null!), new CharacterStateChangeEventManager());

    private static int FreePort()
    {
        // Port 0 lets the system choose a free loopback port, which LocalEndpoint reports after
        // Start.
        var listener = new TcpListener(IPAddress.Loopback, 0);
        listener.Start();
        int port = ((IPEndPoint)listener.LocalEndpoint).Port;
        listener.Stop();
        return port;
    }
}
