/*
 * Pulls the remote character list into the local store. It first takes a backup, then reads the
 * remote and local lists once and runs a delete step, a create step and an update step. Each step
 * goes through a swappable enabled/disabled state object, and each name a step returns becomes an
 * info message. Known connection or credential failures become specific error messages instead of
 * exceptions. Each state field is replaced by whatever its method returns, so callers never hold a
 * stale state. The queue is finished and the current character is reset after every attempt.
 */
namespace WH40kCharacterManager.viewModel.remote;

using WH40kCharacterManager.io;
using WH40kCharacterManager.viewModel.remote.events;
using WH40kCharacterManager.logic.character;
using WH40kCharacterManager.viewModel.remote.state.local.create;
using WH40kCharacterManager.viewModel.remote.state.local.delete;
using WH40kCharacterManager.viewModel.remote.state.local.update;
using WH40kCharacterManager.viewModel.remote.state.message;
using CharacterData.data.dto.character;

public sealed class DownloadViewModel
{
    private readonly CharacterContext _characterContext;
    private readonly IReadOnlyExternalCharacterStoreRepository _externalCharacterStoreRepository;
    private readonly ICharacterRepositoryForSynchronizationFromExternalSource _characterRepository;
    private readonly ICharacterStoreBackupCreator _databaseBackupCreator;

    /// <summary>
    /// The three step states start enabled in the constructor and are swapped only through the
    /// Handle...Enabled/Disabled methods below.
    /// </summary>
    private ILocalCreateHandlerState _createHandlerState;
    private ILocalUpdateHandlerState _updateHandlerState;
    private ILocalDeleteHandlerState _deleteHandlerState;

    /// <summary>
    /// Treated as immutable: each Add/Remove call returns the next queue state, which must be
    /// stored back here or the message is lost.
    /// </summary>
    private IRemoteOperationMessageQueueState _messageQueueState;

    public DownloadViewModel(CharacterContext characterContext,
        IReadOnlyExternalCharacterStoreRepository externalCharacterStoreRepository,
        ICharacterRepositoryForSynchronizationFromExternalSource characterRepository,
        ICharacterStoreBackupCreator databaseBackupCreator,
        IMasterModeInfoProvider masterModeInfoProvider,
        IRemoteMessagesNotifier messagesPublisher)
    {
        _characterContext = characterContext;
        _externalCharacterStoreRepository = externalCharacterStoreRepository;
        _characterRepository = characterRepository;
        _databaseBackupCreator = databaseBackupCreator;

        _createHandlerState = new CreateEnabledState(externalCharacterStoreRepository, characterRepository);
        _updateHandlerState =
            new UpdateEnabledState(externalCharacterStoreRepository, characterRepository, masterModeInfoProvider);
        _deleteHandlerState = new DeleteEnabledState(characterRepository);

        // The queue starts empty and gets the notifier, which is the only path the messages have
        // out of this class.
        _messageQueueState = new EmptyMessageQueueState(messagesPublisher);
    }

    public void HandleCreateHandlingEnabled()
    {
        // Each toggle asks the current state for its successor; toggling to the state already held
        // returns the same object, so repeated calls are harmless.
        _createHandlerState = _createHandlerState.HandleCreateProcessEnabled();
    }

    public void HandleCreateHandlingDisabled()
    {
        _createHandlerState = _createHandlerState.HandleCreateProcessDisabled();
    }

    public void HandleUpdateHandlingEnabled()
    {
        _updateHandlerState = _updateHandlerState.HandleUpdateProcessEnabled();
    }

    public void HandleUpdateHandlingDisabled()
    {
        _updateHandlerState = _updateHandlerState.HandleUpdateProcessDisabled();
    }

    public void HandleDeleteHandlingEnabled()
    {
        _deleteHandlerState = _deleteHandlerState.HandleDeleteProcessEnabled();
    }

    public void HandleDeleteHandlingDisabled()
    {
        _deleteHandlerState = _deleteHandlerState.HandleDeleteProcessDisabled();
    }

    public async Task DownloadCharacterDataAsync()
    {
        // The specific catches come before the general one, so exceptions thrown by the inner sync
        // never propagate from here; they are turned into one error message.
        try
        {
            await DownloadCharacterDataInnerAsync();
        }
        catch (UnauthorizedCharacterAccessException)
        {
            _messageQueueState = _messageQueueState.AddErrorMessageToQueue(
                "Invalid credentials. Please check if credentials provided in application settings refer to an existing website user.");
        }
        catch (ExternalStoreConnectionProblemException)
        {
            _messageQueueState = _messageQueueState.AddErrorMessageToQueue(
                "Unable to connect to the remote server. Please check your internet connection and/or firewall settings.");
        }
        catch (Exception)
        {
            _messageQueueState = _messageQueueState.AddErrorMessageToQueue(
                "Unknown error occured when connecting to remote server. Please try again later or contact with your GM.");
        }

        // Runs after success and after any caught error alike, so info messages for steps that
        // finished before a failure are handled together with the error.
        _messageQueueState = _messageQueueState.RemoveMessagesFromQueue();
        // Reset after every attempt, successful or not, because steps that ran before a failure
        // may already have changed local characters.
        _characterContext.ResetCharacter();
    }

    private async Task DownloadCharacterDataInnerAsync()
    {
        // The backup is taken before any remote read or local change, so a failed run still leaves
        // a copy of the store as it was.
        _databaseBackupCreator.Create();

        // Both lists are read once, before any step runs. All three steps receive these same
        // snapshots, so changes made by an earlier step are not visible in the lists a later step
        // gets.
        IReadOnlyList<BasicCharacterData> remoteCharacters =
            await _externalCharacterStoreRepository.GetCharactersListFromExternalStoreAsync();
        IReadOnlyList<BasicCharacterData> localCharacters = await _characterRepository.GetAllCharactersAsync();

        // The order is delete, create, then update. Select is deferred, so the message text is
        // built as the foreach walks the returned names. For example, a returned name Ana yields
        // "Deleted character Ana.".
        IEnumerable<string> deletedCharacterNames =
            (await _deleteHandlerState.PerformDeleteAsync(localCharacters, remoteCharacters)).Select(n =>
                $"Deleted character {n}.");

        foreach (string message in deletedCharacterNames)
        {
            _messageQueueState = _messageQueueState.AddInfoMessageToQueue(message);
        }

        IEnumerable<string> createdCharacterNames =
            (await _createHandlerState.PerformCreateAsync(localCharacters, remoteCharacters)).Select(n =>
                $"Created character {n}.");

        foreach (string message in createdCharacterNames)
        {
            _messageQueueState = _messageQueueState.AddInfoMessageToQueue(message);
        }

        IEnumerable<string> updatedCharacterNames =
            (await _updateHandlerState.PerformUpdateAsync(localCharacters, remoteCharacters)).Select(n =>
                $"Updated character {n}.");

        foreach (string message in updatedCharacterNames)
        {
            _messageQueueState = _messageQueueState.AddInfoMessageToQueue(message);
        }
    }
}
