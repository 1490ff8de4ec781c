/*
 * Builds the download and upload windows with their view models, drawing repositories and settings
 * from the shared input/output context. Each call creates a new RemoteMessagesManager and hands
 * that same instance to both the view model and the window. One window therefore only hears the
 * messages of its own view model.
 */
using System.Windows.Forms;
using WH40kCharacterManager.io;
using WH40kCharacterManager.logic.character;
using WH40kCharacterManager.viewModel.remote;
using WH40kCharacterManager.viewModel.remote.events;

namespace WH40kCharacterManager.gui.remote;

public sealed class RemoteCharacterManagementDialogFactory : IRemoteCharacterManagementDialogFactory
{
    private readonly CharacterContext _characterContext;
    private readonly InputOutputContext _inputOutputContext;

    public RemoteCharacterManagementDialogFactory(
        CharacterContext characterContext,
        InputOutputContext inputOutputContext
    )
    {
        _characterContext = characterContext;
        _inputOutputContext = inputOutputContext;
    }

    public Form GetDownloadWindow()
    {
        // This single instance is given to the view model and, as the publisher, to the window,
        // which subscribes to its success and error events.
        RemoteMessagesManager remoteMessagesManager = new();

        DownloadViewModel viewModel = new(_characterContext,
            _inputOutputContext.ExternalCharacterStoreRepository,
            _inputOutputContext.CharacterRepository,
            _inputOutputContext.CharacterStoreBackupCreator, _inputOutputContext.SettingsRepository,
            remoteMessagesManager
        );
        return new DownloadWindow(viewModel, remoteMessagesManager);
    }

    public Form GetUploadWindow()
    {
        RemoteMessagesManager remoteMessagesManager = new();

        UploadViewModel viewModel = new(_characterContext, _inputOutputContext.CharacterRepository,
            _inputOutputContext.ExternalCharacterStoreRepository, _inputOutputContext.SettingsRepository,
            remoteMessagesManager
        );
        return new UploadWindow(viewModel, remoteMessagesManager);
    }
}
