/*
 * Opens the application's modal utility dialogs. Each Display method builds a new view model from
 * the dependencies injected in the constructor, wraps it in its dialog and blocks in ShowDialog
 * until the user closes it. The shared IMessageDisplayer is passed into the view models that take
 * one, so those dialogs show messages through the same displayer. The injected dependencies are
 * the only state kept between calls, so every dialog reads current data, such as the current
 * character or the stored credentials, at the moment it opens.
 */
namespace WH40kCharacterManager.gui.modal
{
    using GuiBaseClasses.dialog;
    using WH40kCharacterManager.data;
    using WH40kCharacterManager.gui.characterCreation;
    using WH40kCharacterManager.gui.talent;
    using WH40kCharacterManager.gui.talent.factory;
    using WH40kCharacterManager.io;
    using WH40kCharacterManager.logic.character;
    using WH40kCharacterManager.message;
    using WH40kCharacterManager.viewModel.pdf;
    using WH40kCharacterManager.viewModel.settings;
    using WH40kCharacterManager.viewModel.settings.state;
    using WH40kCharacterManager.viewModel.talents;
    using WH40kCharacterManager.viewModel.user;

    public sealed class WindowsUtilityModalDisplayer : IUtilityModalDisplayer
    {
        private readonly ICurrentReadOnlyCharacterSource _characterSource;
        private readonly IStaticCharacterRelatedDataProvider _staticCharacterRelatedDataProvider;
        private readonly ICoreSettingsRepository _coreSettingsRepository;
        private readonly IUserRepository _userRepository;
        private readonly IUserCredentialsRepository _userCredentialsRepository;
        private readonly IMessageDisplayer _messageDisplayer;

        /// <summary>
        /// Dependencies are stored without checks, so a null only shows up when a Display method
        /// uses it.
        /// </summary>
        public WindowsUtilityModalDisplayer(ICurrentReadOnlyCharacterSource characterSource, IStaticCharacterRelatedDataProvider staticCharacterRelatedDataProvider, ICoreSettingsRepository coreSettingsRepository,
            IUserRepository userRepository, IUserCredentialsRepository userCredentialsRepository, IMessageDisplayer messageDisplayer)
        {
            _characterSource = characterSource;
            _staticCharacterRelatedDataProvider = staticCharacterRelatedDataProvider;
            _coreSettingsRepository = coreSettingsRepository;
            _userRepository = userRepository;
            _userCredentialsRepository = userCredentialsRepository;
            _messageDisplayer = messageDisplayer;
        }

        public void DisplayCreationHelpersDialog()
        {
            CreationHelpersDialog creationHelpersDialog = new CreationHelpersDialog(_staticCharacterRelatedDataProvider.AptitudeSource);
            creationHelpersDialog.ShowDialog();
        }

        public void DisplayPdfSheetGenerationDialog()
        {
            // CurrentCharacter is read at the moment the dialog opens, so the view model gets
            // whichever character is current then.
            PdfDialogViewModel viewModel = new PdfDialogViewModel(_characterSource.CurrentCharacter, _messageDisplayer);
            PdfDialog pdfDialog = new PdfDialog(viewModel);
            pdfDialog.ShowDialog();
        }

        public void DisplaySettingsDialog()
        {
            // The stored credentials pick the starting state. Empty credentials give
            // EmptyCredentialsState; otherwise the stored username and password seed
            // ValidCredentialsStateWithOriginalPassword.
            UserCredentials userCredentials = _userCredentialsRepository.GetCredentials();
            ICredentialChangeState credentialChangeState = userCredentials.AreEmpty() ? new EmptyCredentialsState(_userCredentialsRepository, _messageDisplayer)
                : new ValidCredentialsStateWithOriginalPassword(_userCredentialsRepository, _messageDisplayer, userCredentials.UserName, userCredentials.Password);
            SettingsDialogViewModel viewModel = new SettingsDialogViewModel(_coreSettingsRepository, credentialChangeState);
            // The same credentials object that chose the state is also handed to the dialog.
            SettingsDialog dialog = new SettingsDialog(viewModel, userCredentials);
            dialog.ShowDialog();
        }

        public void DisplayTalentSetForOverviewChoiceDialog()
        {
            // RowsPerPage is read once here and passed to the panel factory as a plain int, so the
            // factory keeps the value from the moment the dialog opens.
            int numOfTalents = _coreSettingsRepository.GetCoreSettings().RowsPerPage;
            TalentSetForOverviewChoiceViewModel viewModel = new TalentSetForOverviewChoiceViewModel(_staticCharacterRelatedDataProvider.AptitudeSource, _staticCharacterRelatedDataProvider);
            TalentSetForOverviewChoiceDialog talentSetForOverviewChoiceDialog = new TalentSetForOverviewChoiceDialog(viewModel, new TalentOverviewPanelFactory(numOfTalents));
            talentSetForOverviewChoiceDialog.ShowDialog();
        }

        public void DisplayUserCreationDialog()
        {
            // The view model gets both the user and the credentials repositories along with the
            // shared displayer.
            UserCreationViewModel viewModel = new UserCreationViewModel(_userRepository, _userCredentialsRepository, _messageDisplayer);
            UserCreationDialog userCreationDialog = new UserCreationDialog(viewModel);
            userCreationDialog.ShowDialog();
        }
    }
}
