/*
 * Forwards each text box change to the view model as it happens, so the view model holds the
 * latest username, email and password. The create button then asks the view model to create the
 * account, and the dialog closes with OK only when that reports success.
 */
using WH40kCharacterManager.viewModel.user;

namespace WH40kCharacterManager.gui.modal;

/// <summary>Creates an account on the remote server; closes once it is created.</summary>
public sealed partial class UserCreationDialog : Form
{
    private readonly UserCreationViewModel _viewModel;

    public UserCreationDialog(UserCreationViewModel viewModel)
    {
        InitializeComponent();
        _viewModel = viewModel;
    }

    private void HandleUsernameChanged(object sender, EventArgs e) => _viewModel.HandleUsernameChanged(_usernameBox.Text);

    private void HandleEmailChanged(object sender, EventArgs e) => _viewModel.HandleEmailChanged(_emailBox.Text);

    private void HandlePasswordChanged(object sender, EventArgs e) => _viewModel.HandlePasswordChanged(_passwordBox.Text);

    private async void HandleCreateButtonClick(object sender, EventArgs e)
    {
        // The button stays disabled while the creation is awaited, so a second click cannot start
        // another request.
        _createButton.Enabled = false;
        bool created = await _viewModel.CreateUserAsync();
        // Re-enabled before the result is checked, so after a failed attempt the user can try
        // again.
        _createButton.Enabled = true;
        if (created)
        {
            DialogResult = DialogResult.OK;
            Close();
        }
    }
}
