using WH40kCharacterManager.error;
using WH40kCharacterManager.error.character;
using WH40kCharacterManager.gui;
using WH40kCharacterManager.gui.factory;
using WH40kCharacterManager.gui.modal;
using WH40kCharacterManager.infrastructure.events;
using WH40kCharacterManager.io;
using WH40kCharacterManager.io.database;
using WH40kCharacterManager.io.settings;
using WH40kCharacterManager.logic.character;
using WH40kCharacterManager.logic.character.change;
using WH40kCharacterManager.logic.character.save;
using WH40kCharacterManager.logic.character.state;
using WH40kCharacterManager.logic.elite.choiceResult;
using WH40kCharacterManager.message;
using WH40kCharacterManager.update;
using WH40kCharacterManager.viewModel.main;

namespace WH40kCharacterManager;

public static class Program
{
    [STAThread]
    public static void Main()
    {
        Application.EnableVisualStyles();
        Application.SetCompatibleTextRenderingDefault(false);

        using var databaseConnectionManager = new CharacterDatabaseConnectionManager();
        Application.Run(CreateMainForm(databaseConnectionManager, new SettingsFile(SettingsFile.DefaultPath)));
    }

    /// <summary>The composition root: creates the program's collaborators and hands them on by hand.</summary>
    public static MainForm CreateMainForm(CharacterDatabaseConnectionManager databaseConnectionManager, SettingsFile settingsFile)
    {
        var messageDisplayer = new WindowsMessageModalDisplayer();
        var userChoiceHandler = new WindowsUserChoiceHandler();
        var coreSettingsRepository = new CoreSettingsFileRepository(settingsFile);
        var rememberedCharacterRepository = new RememberedCharacterFileRepository(settingsFile);

        var componentsUpdateEvents = new CharacterDependentComponentsUpdateEventManager();
        var characterStateEvents = new CharacterStateChangeEventManager();
        var messageEvents = new MessageEventManager();
        messageEvents.MessageRequestedToDisplay += messageDisplayer.Display;

        CharacterDatabaseRepository characterRepository = databaseConnectionManager.GetCharacterRepository();
        IStaticCharacterRelatedDataProvider staticDataProvider = databaseConnectionManager.GetStaticCharacterRelatedDataProvider();

        var userActivity = new UserActivityForErrorRepository();
        var characterDetailsForErrorGeneratorFactory = new CharacterDetailsForErrorGeneratorFactory();
        var unexpectedExceptionHandler = new UnexpectedExceptionHandler(userChoiceHandler,
            new UnexpectedExceptionHandlerWithMessageSending(characterDetailsForErrorGeneratorFactory,
                new io.email.ErrorEmailSender(), messageDisplayer));

        var saveHandler = new ConfigAwareCurrentCharacterSaveHandler(characterRepository, coreSettingsRepository,
            new CharacterSavePreparationHandlerSource(coreSettingsRepository));
        var choiceHandlers = new CharacterOwnerChoiceHandlers(userChoiceHandler, saveHandler, new AptitudeUserChoiceHandler(),
            new CharacteristicUserChoiceHandler(), new SkillSpecialityUserChoiceHandler(), new TalentUserChoiceHandler(),
            new EliteAdvanceUserChoiceHandler(), messageDisplayer);
        var characterContext = new CharacterContext(
            new NoCurrentCharacterState(new CharacterStateRepositories(characterRepository, staticDataProvider), choiceHandlers,
                new CurrentCharacterStateNotifiers(characterStateEvents, componentsUpdateEvents, messageEvents),
                new EliteAdvanceChoiceResolverFactory(staticDataProvider, choiceHandlers)),
            characterStateEvents);
        characterDetailsForErrorGeneratorFactory.SetCurrentCharacterDetailsForErrorGenerator(
            new CurrentCharacterDetailsForErrorGenerator(characterContext, userActivity));
        characterStateEvents.CharacterSet += characterDetailsForErrorGeneratorFactory.HandleUserWorkingOnCharacter;
        characterStateEvents.CharacterReset += characterDetailsForErrorGeneratorFactory.HandleUserNotWorkingOnCharacter;

        var updateManager = new UpdateManager(new CharacterStoreBackupMover(), characterRepository, new ManagerUpdatesHttpRepository(),
            new UpdateContentManager(), messageDisplayer, userChoiceHandler);
        updateManager.ApplicationClosing += databaseConnectionManager.Dispose;

        var mainFormViewModel = new MainFormViewModel(componentsUpdateEvents, componentsUpdateEvents, characterStateEvents,
            coreSettingsRepository, characterContext, rememberedCharacterRepository, unexpectedExceptionHandler);
        var menuStripViewModel = new MenuStripViewModel(characterContext, saveHandler, updateManager, unexpectedExceptionHandler,
            componentsUpdateEvents, characterStateEvents);
        var tabPanelViewModel = new MainTabPanelViewModel(characterContext,
            new MainPanelFactoriesManager(characterContext, coreSettingsRepository, staticDataProvider, messageDisplayer),
            coreSettingsRepository, messageDisplayer, componentsUpdateEvents, characterStateEvents);

        return new MainForm(mainFormViewModel, menuStripViewModel, tabPanelViewModel,
            new CharacterCreationDialogFactory(characterRepository, staticDataProvider, componentsUpdateEvents), userChoiceHandler, userActivity);
    }
}
