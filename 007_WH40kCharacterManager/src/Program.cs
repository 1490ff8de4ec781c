/*
 * Starts the Windows Forms application and builds the main form with all its collaborators by
 * hand. Settings, HTTP, credentials and database objects come first. Next come the event managers,
 * which link parts without direct references, then error handling, saving, character state,
 * updates and input/output, and last the main form and its view models. Order matters wherever one
 * object must exist before another refers to it. Some subscriptions close loops only after
 * construction, such as the error details generator and the creation-abandoned handler. A
 * remembered character, if there is one, is loaded once the form loads.
 */
using System.Net.Http;
using WH40kCharacterManager.error;
using WH40kCharacterManager.error.character;
using WH40kCharacterManager.gui;
using WH40kCharacterManager.gui.factory;
using WH40kCharacterManager.gui.modal;
using WH40kCharacterManager.gui.modal.choice;
using WH40kCharacterManager.gui.remote;
using WH40kCharacterManager.infrastructure.events;
using WH40kCharacterManager.io;
using WH40kCharacterManager.io.database;
using WH40kCharacterManager.io.credentialsManager;
using WH40kCharacterManager.io.email;
using WH40kCharacterManager.io.remote;
using WH40kCharacterManager.io.settings;
using WH40kCharacterManager.logic.character;
using WH40kCharacterManager.logic.character.change;
using WH40kCharacterManager.logic.character.choice;
using WH40kCharacterManager.logic.character.save;
using WH40kCharacterManager.logic.character.state;
using WH40kCharacterManager.logic.creation.end;
using WH40kCharacterManager.gui.characterCreation.end;
using WH40kCharacterManager.logic.elite.choiceResult;
using WH40kCharacterManager.message;
using WH40kCharacterManager.update;
using WH40kCharacterManager.viewModel.main;

namespace WH40kCharacterManager;

public static class Program
{
    /// <summary>
    /// Windows Forms needs a single-threaded apartment for its COM-based parts, such as common
    /// dialogs and the clipboard.
    /// </summary>
    [STAThread]
    public static void Main()
    {
        // Both calls must come before any window is created, as Windows Forms requires.
        Application.EnableVisualStyles();
        Application.SetCompatibleTextRenderingDefault(false);

        // The using disposes the connection manager after Run returns; the update manager's
        // closing event also disposes it.
        using var databaseConnectionManager = new CharacterDatabaseConnectionManager();
        // Run blocks until the main form closes.
        Application.Run(CreateMainForm(databaseConnectionManager, new SettingsFile(SettingsFile.DefaultPath)));
    }

    /// <summary>The composition root: creates the program's collaborators and hands them on by hand.</summary>
    public static MainForm CreateMainForm(CharacterDatabaseConnectionManager databaseConnectionManager, SettingsFile settingsFile)
    {
        // This one displayer and one choice handler are shared by many of the objects built below.
        var messageDisplayer = new WindowsMessageModalDisplayer();
        var userChoiceHandler = new WindowsUserChoiceHandler();
        // These three objects read and write the same settings file object.
        var coreSettingsRepository = new CoreSettingsFileRepository(settingsFile);
        var rememberedCharacterRepository = new RememberedCharacterFileRepository(settingsFile);
        var remoteServerSettings = new RemoteServerSettings(settingsFile);
        // One HttpClient serves the update repository, the remote character client and the remote
        // user repository, so they share its connection pool.
        var httpClient = new HttpClient();
        var userCredentialsRepository = new UserCredentialsManagerRepository();

        var componentsUpdateEvents = new CharacterDependentComponentsUpdateEventManager();
        var characterStateEvents = new CharacterStateChangeEventManager();
        var messageEvents = new MessageEventManager();
        // Any message raised through messageEvents is shown by the modal displayer.
        messageEvents.MessageRequestedToDisplay += messageDisplayer.Display;
        // A changed screen-height setting is forwarded as a request to the character-dependent
        // components.
        coreSettingsRepository.ScreenHeightSettingChanged += componentsUpdateEvents.RequestChangingScreenHeight;

        CharacterDatabaseRepository characterRepository = databaseConnectionManager.GetCharacterRepository();
        IStaticCharacterRelatedDataProvider staticDataProvider = databaseConnectionManager.GetStaticCharacterRelatedDataProvider();

        var userActivity = new UserActivityForErrorRepository();
        var characterDetailsForErrorGeneratorFactory = new CharacterDetailsForErrorGeneratorFactory();
        // The exception handler gets the choice handler and an inner handler that sends error
        // e-mail with character details and shows messages.
        var unexpectedExceptionHandler = new UnexpectedExceptionHandler(userChoiceHandler,
            new UnexpectedExceptionHandlerWithMessageSending(characterDetailsForErrorGeneratorFactory,
                new ErrorEmailSender(remoteServerSettings), messageDisplayer));

        // Saving consults the core settings both directly and through the preparation handler
        // source.
        var saveHandler = new ConfigAwareCurrentCharacterSaveHandler(characterRepository, coreSettingsRepository,
            new CharacterSavePreparationHandlerSource(coreSettingsRepository));
        // Bundles the prompt handlers for characteristics, aptitudes, skills, talents and elite
        // advances with the save handler and the message displayer.
        var choiceHandlers = new CharacterOwnerChoiceHandlers(userChoiceHandler, saveHandler, new AptitudeUserChoiceHandler(),
            new CharacteristicUserChoiceHandler(), new WindowsSkillSpecialityChoiceHandler(), new WindowsTalentChoiceHandler(),
            new WindowsEliteAdvanceChoiceHandler(), messageDisplayer);
        // The context starts in the no-current-character state, which receives the repositories,
        // the choice handlers and notifiers for state, component and message events.
        var characterContext = new CharacterContext(
            new NoCurrentCharacterState(new CharacterStateRepositories(characterRepository, staticDataProvider), choiceHandlers,
                new CurrentCharacterStateNotifiers(characterStateEvents, componentsUpdateEvents, messageEvents),
                new EliteAdvanceChoiceResolverFactory(staticDataProvider, choiceHandlers)),
            characterStateEvents);
        // The generator needs the context, so it is attached only now, although the factory was
        // already handed to the exception handler above.
        characterDetailsForErrorGeneratorFactory.SetCurrentCharacterDetailsForErrorGenerator(
            new CurrentCharacterDetailsForErrorGenerator(characterContext, userActivity));
        // Character set and reset events tell the factory whether the user is working on a
        // character.
        characterStateEvents.CharacterSet += characterDetailsForErrorGeneratorFactory.HandleUserWorkingOnCharacter;
        characterStateEvents.CharacterReset += characterDetailsForErrorGeneratorFactory.HandleUserNotWorkingOnCharacter;

        var characterStoreBackupManager = new CharacterStoreBackupManager();
        // The same backup manager is also given to the input/output context below.
        var updateManager = new UpdateManager(characterStoreBackupManager, characterRepository, new RemoteManagerUpdatesRepository(httpClient, remoteServerSettings),
            new UpdateContentManager(), messageDisplayer, userChoiceHandler);
        // When the update manager announces closing, the database connection manager is disposed.
        updateManager.ApplicationClosing += databaseConnectionManager.Dispose;

        var inputOutputContext = new InputOutputContext(characterRepository,
            new RemoteCharacterRepository(new RemoteCharacterClient(httpClient, remoteServerSettings), userCredentialsRepository),
            characterStoreBackupManager, coreSettingsRepository);

        // The load handler is kept in a variable because both the load dialog and LoadCharacter
        // below use it.
        var characterToLoadChoiceHandler = new CharacterToLoadChoiceHandler(characterContext, characterRepository, rememberedCharacterRepository,
            unexpectedExceptionHandler, componentsUpdateEvents);
        // This is async void so it can serve as an event handler. Errors are caught here and sent
        // to the handler's own exception path, because an exception escaping an async void method
        // would not reach whoever raised the event.
        async void LoadCharacter(long characterId)
        {
            try
            {
                await characterToLoadChoiceHandler.HandleCharacterChosenAsync(characterId);
            }
            catch (Exception e)
            {
                await characterToLoadChoiceHandler.HandleExceptionAsync(e);
            }
        }
        // New-character requests, including the one raised when creation finishes, load that
        // character by id.
        componentsUpdateEvents.NewCharacterRequested += LoadCharacter;

        var endCreationEvents = new EndCharacterCreationEventManager();
        // Finishing creation becomes a new-character request carrying the created character's id.
        endCreationEvents.CharacterCreationFinished += (_, character) => componentsUpdateEvents.RequestNewCharacter(character.Id);
        // componentsUpdateEvents fills two parameters here; MainPanelFactoriesManager below
        // receives it twice as well.
        var mainFormViewModel = new MainFormViewModel(componentsUpdateEvents, componentsUpdateEvents, characterStateEvents, coreSettingsRepository);
        // a changed setting makes the tabs again only of an open character
        coreSettingsRepository.RowsPerPageChanged += _ => mainFormViewModel.SetupCharacterDependentComponentsIfNecessary();
        coreSettingsRepository.MasterModeChanged += _ => mainFormViewModel.SetupCharacterDependentComponentsIfNecessary();
        // The load and delete dialogs use the same dialog handler type and differ only in their
        // choice handler and title.
        var mainForm = new MainForm(mainFormViewModel,
            new MenuStripViewModel(characterContext, saveHandler, updateManager, unexpectedExceptionHandler, componentsUpdateEvents,
                characterStateEvents),
            new MainTabPanelViewModel(characterContext,
                new MainPanelFactoriesManager(characterContext, characterRepository, staticDataProvider, coreSettingsRepository,
                    messageDisplayer, componentsUpdateEvents, componentsUpdateEvents, unexpectedExceptionHandler),
                coreSettingsRepository, messageDisplayer, componentsUpdateEvents, characterStateEvents),
            new CharacterCreationDialogFactory(staticDataProvider, characterRepository, characterRepository, characterRepository,
                new EliteAdvanceCreationChoiceResolverFactory(staticDataProvider, choiceHandlers), choiceHandlers.AptitudeChoiceHandler,
                new EndCharacterCreationStrategyFactory(endCreationEvents)),
            userChoiceHandler,
            new CharacterChoiceDialogHandler(characterToLoadChoiceHandler, "Load character"),
            new CharacterChoiceDialogHandler(new CharacterToDeleteChoiceHandler(characterContext, characterRepository,
                rememberedCharacterRepository, unexpectedExceptionHandler, componentsUpdateEvents), "Delete character"),
            new RemoteCharacterManagementDialogFactory(characterContext, inputOutputContext),
            new WindowsUtilityModalDisplayer(characterContext, staticDataProvider, coreSettingsRepository,
                new RemoteUserRepository(httpClient, remoteServerSettings), userCredentialsRepository, messageDisplayer),
            userActivity, unexpectedExceptionHandler);

        // This is subscribed only after mainForm exists because the handler re-enables it.
        // Abandoning creation restores the backed-up character, rebuilds the tabs if needed and
        // turns the form back on.
        endCreationEvents.CharacterCreationAbandoned += (_, _) =>
        {
            characterContext.RestoreCharacterFromBackupIfExists();
            mainFormViewModel.SetupCharacterDependentComponentsIfNecessary();
            mainForm.Enabled = true;
        };

        // The remembered character is loaded when the form's Load event fires rather than during
        // construction.
        if (rememberedCharacterRepository.TryGetRememberedCharacterId(out long rememberedCharacterId))
            mainForm.Load += (_, _) => LoadCharacter(rememberedCharacterId);
        return mainForm;
    }
}
