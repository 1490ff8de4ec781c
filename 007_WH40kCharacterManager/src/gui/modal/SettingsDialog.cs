using WH40kCharacterManager.data;
using WH40kCharacterManager.viewModel.settings;

namespace WH40kCharacterManager.gui.modal;

/// <summary>
/// The settings: rows per page, screen height, master mode and the remote server credentials, the stored password in the
/// masked password box; both boxes emptied, the stored credentials are removed.
/// </summary>
public sealed partial class SettingsDialog : Form
{
    private readonly SettingsDialogViewModel _viewModel;

    public SettingsDialog(SettingsDialogViewModel viewModel, UserCredentials userCredentials)
    {
        InitializeComponent();
        _viewModel = viewModel;

        CoreSettings settings = viewModel.CoreSettings;
        _rowsPerPageInput.Value = Math.Max(_rowsPerPageInput.Minimum, Math.Min(_rowsPerPageInput.Maximum, settings.RowsPerPage));
        _screenHeightInput.Value = Math.Max(_screenHeightInput.Minimum, Math.Min(_screenHeightInput.Maximum, settings.ScreenHeight));
        _masterModeCheckbox.Checked = settings.IsMasterMode;
        _usernameBox.Text = userCredentials.UserName;
        _passwordBox.Text = userCredentials.Password;
    }

    private void HandleUsernameChanged(object sender, EventArgs e) => _viewModel.HandleUsernameChanged(_usernameBox.Text);

    private void HandlePasswordChanged(object sender, EventArgs e) => _viewModel.HandlePasswordChanged(_passwordBox.Text);

    private void HandleSaveButtonClick(object sender, EventArgs e)
    {
        _viewModel.CoreSettings = new CoreSettings((int)_rowsPerPageInput.Value, _masterModeCheckbox.Checked,
            (int)_screenHeightInput.Value);
        if (_viewModel.SaveSettings())
        {
            DialogResult = DialogResult.OK;
            Close();
        }
    }
}
