/*
 * A dialog that confirms and runs an upload of character changes through its view model. Three
 * check boxes switch update, create and delete handling on or off in the view model. The perform
 * button asks for confirmation, awaits the upload behind a wait dialog and then closes the dialog
 * with OK. Results arrive as publisher events and are shown as error or success messages. Those
 * handlers are removed on Dispose.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using GuiBaseClasses.dialog;
using WH40kCharacterManager.viewModel.remote;
using WH40kCharacterManager.viewModel.remote.events;

namespace WH40kCharacterManager.gui.remote;

public sealed partial class UploadWindow : Form
{
    private readonly UploadViewModel _viewModel;
    private readonly IRemoteMessagesPublisher _remoteMessagesPublisher;

    public UploadWindow(
        UploadViewModel viewModel,
        IRemoteMessagesPublisher remoteMessagesPublisher
    )
    {
        InitializeComponent();
        _viewModel = viewModel;
        _remoteMessagesPublisher = remoteMessagesPublisher;

        _remoteMessagesPublisher.RemoteOperationPerformedSuccessfully += HandleRemoteOperationPerformedSuccessfully;
        _remoteMessagesPublisher.RemoteOperationEndedWithErrors += HandleRemoteOperationEndedWithErrors;
    }

    /// <summary>
    /// Every message goes on its own line of a single error box.
    /// </summary>
    private void HandleRemoteOperationEndedWithErrors(IReadOnlyList<string> messages)
    {
        GuiBaseClasses.ModalUtils.ShowErrorMessage(
            string.Join(Environment.NewLine, messages),
            "Error"
        );
    }

    private void HandleRemoteOperationPerformedSuccessfully(IReadOnlyList<string> messages)
    {
        // The fixed success line comes after the operation's own messages, so two messages give a
        // three-line box.
        GuiBaseClasses.ModalUtils.ShowSuccessMessage(
            string.Join(
                Environment.NewLine,
                messages.Append("Character data uploaded successfully.")
            ),
            "Success"
        );
    }

    private void UpdateCheckboxCheckedChanged(object sender, EventArgs e)
    {
        if (_updateCheckbox.Checked)
        {
            _viewModel.HandleUpdateHandlingEnabled();
        }
        else
        {
            _viewModel.HandleUpdateHandlingDisabled();
        }
    }

    private void CreateCheckboxCheckedChanged(object sender, EventArgs e)
    {
        if (_createCheckbox.Checked)
        {
            _viewModel.HandleCreateHandlingEnabled();
        }
        else
        {
            _viewModel.HandleCreateHandlingDisabled();
        }
    }

    private void DeleteCheckboxCheckedChanged(object sender, EventArgs e)
    {
        if (_deleteCheckbox.Checked)
        {
            _viewModel.HandleDeleteHandlingEnabled();
        }
        else
        {
            _viewModel.HandleDeleteHandlingDisabled();
        }
    }

    private async void HandlePerformButtonClick(object sender, EventArgs e)
    {
        DialogResult result = MessageBox.Show(
            @"Are you sure you want to upload character changes?",
            @"Are you sure?",
            MessageBoxButtons.YesNo,
            MessageBoxIcon.Question
        );

        // Any answer other than Yes leaves the dialog open, without uploading and without setting
        // DialogResult.
        if (DialogResult.Yes != result)
        {
            return;
        }

        await UploadCharacterDataToRemoteServerAsync();

        // Reached only after the upload task completes; setting DialogResult on a modally shown
        // form closes it.
        DialogResult = DialogResult.OK;
    }

    private async Task UploadCharacterDataToRemoteServerAsync()
    {
        using WaitDialog waitDialog = new();
        // The using declaration keeps the wait dialog alive for the whole await and disposes it
        // when the method returns.
        await _viewModel.UploadCharacterDataAsync();
    }

    protected override void Dispose(bool disposing)
    {
        if (disposing)
        {
            // The publisher can outlive this window, so both handlers are removed here.
            _remoteMessagesPublisher.RemoteOperationPerformedSuccessfully -= HandleRemoteOperationPerformedSuccessfully;
            _remoteMessagesPublisher.RemoteOperationEndedWithErrors -= HandleRemoteOperationEndedWithErrors;
            components?.Dispose();
        }

        base.Dispose(disposing);
    }
}
