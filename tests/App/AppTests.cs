/*
 * Checks the settings and error-report paths in the app without any window. Each test writes a
 * settings file in its own temporary folder, and Dispose removes that folder. Repositories are
 * re-created on the same path to check what was written to the file. Two private fakes supply the
 * user's yes/no answer and an error sender that records what it was given and can fail on demand.
 */
using WH40kCharacterManager.error;
using WH40kCharacterManager.error.character;
using WH40kCharacterManager.infrastructure.events;
using WH40kCharacterManager.io;
using WH40kCharacterManager.io.settings;
using WH40kCharacterManager.logic;
using WH40kCharacterManager.logic.character.change;
using WH40kCharacterManager.message;
using WH40kCharacterManager.viewModel.main;
using Xunit;

namespace WH40kCharacterManager.Tests;

public sealed class AppTests : IDisposable
{
    /// <summary>
    /// xUnit creates a new instance for each test, so the Guid gives every test a separate folder
    /// and separate settings.
    /// </summary>
    private readonly string _folder = Path.Combine(Path.GetTempPath(), "wh40k-settings-" + Guid.NewGuid());

    private string SettingsPath => Path.Combine(_folder, "settings.txt");

    public void Dispose()
    {
        // Directory.Delete throws on a missing folder, and a test may never have created this one.
        if (Directory.Exists(_folder))
            Directory.Delete(_folder, true);
    }

    [Fact]
    public void ChangedSettingsAndRememberedCharacterAreThereAfterRestart()
    {
        var repository = new CoreSettingsFileRepository(new SettingsFile(SettingsPath));
        int? announcedRows = null;
        // The handler is attached before the save so the assertion can show that saving raised the
        // event with the new row count.
        repository.RowsPerPageChanged += rows => announcedRows = rows;

        repository.SaveCoreSettings(repository.GetCoreSettings() with { RowsPerPage = 25, IsMasterMode = true });
        // A second repository writes to the same file after the core settings were saved, so the
        // asserts below also show that this write keeps those settings.
        new RememberedCharacterFileRepository(new SettingsFile(SettingsPath)).SetRememberedCharacter(7);

        // New repositories read only what reached the file, as the program would on its next
        // start.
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
        // Character 7 is remembered. Deleting 7 must forget it, and deleting 8 must leave it
        // remembered.
        repository.SetRememberedCharacter(7);

        repository.ResetRememberedCharacterIfDeleted(deletedId);

        Assert.Equal(stillRemembered, repository.TryGetRememberedCharacterId(out _));
    }

    [Fact]
    public void CharacterDependentComponentsAreSetUpOnlyWhileACharacterIsSet()
    {
        var components = new CharacterDependentComponentsUpdateEventManager();
        var characterStates = new CharacterStateChangeEventManager();
        // One manager fills both of the first two constructor parameters, so the setup requests
        // the view model makes are raised on the event counted here.
        var viewModel = new MainFormViewModel(components, components, characterStates,
            new CoreSettingsFileRepository(new SettingsFile(SettingsPath)));
        int setups = 0;
        components.CharacterDependentComponentsSetupRequested += () => setups++;

        // Three calls: before a character is set, while one is set, and after it is reset. Only
        // the middle call may request setup, which gives a count of 1.
        viewModel.SetupCharacterDependentComponentsIfNecessary();
        characterStates.NotifyCharacterSet();
        viewModel.SetupCharacterDependentComponentsIfNecessary();
        characterStates.NotifyCharacterReset();
        viewModel.SetupCharacterDependentComponentsIfNecessary();

        Assert.Equal(1, setups);
    }

    [Theory]
    [InlineData(false, false, null)]
    [InlineData(true, false, MessageType.ERROR_MESSAGE_SENT_SUCCESSFULLY)]
    [InlineData(true, true, MessageType.ERROR_MESSAGE_SENDING_ERROR)]
    public async Task ErrorReportIsSentOnlyWhenTheUserAgreesAndTheOutcomeIsShown(bool userAgrees, bool sendingFails, MessageType? shown)
    {
        var sender = new Sender(sendingFails);
        var displayer = new Powers.Messages();
        var handler = new UnexpectedExceptionHandler(new Choice(userAgrees),
            new UnexpectedExceptionHandlerWithMessageSending(new CharacterDetailsForErrorGeneratorFactory(), sender, displayer));

        await handler.HandleAsync(new InvalidOperationException("boom"));

        // Sent stays null when the user declines, so the null-conditional gives null, which
        // matches that row's expectation.
        Assert.Equal(userAgrees ? "boom" : null, sender.Sent?.Exception.Message);
        // Casting to nullable makes LastOrDefault return null when nothing was shown, instead of
        // the enum's first value.
        Assert.Equal(shown, displayer.Shown.Cast<MessageType?>().LastOrDefault());
    }

    private sealed class Choice(bool answer) : IUserChoiceHandler
    {
        public bool AskYesNoQuestion(string question, string title) => answer;
        /// <summary>
        /// Both prompt kinds return the same answer, whichever one the handler uses.
        /// </summary>
        public bool ShowOkCancelPrompt(MessageType messageType, params string[] templatePlaceholderValues) => answer;
    }

    private sealed class Sender(bool fails) : IErrorMessageSender
    {
        public ErrorMessageContent? Sent { get; private set; }

        public Task SendErrorMessageAsync(ErrorMessageContent messageContent)
        {
            Sent = messageContent;
            // Task.FromException returns an already-faulted task instead of throwing, so the
            // IOException reaches the handler when it awaits the send.
            return fails ? Task.FromException(new IOException("no server")) : Task.CompletedTask;
        }
    }
}
