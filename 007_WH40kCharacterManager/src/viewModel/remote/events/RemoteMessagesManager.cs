namespace WH40kCharacterManager.viewModel.remote.events;

/// <summary>Hands the messages of a finished upload or download from its view model on to its window.</summary>
public sealed class RemoteMessagesManager : IRemoteMessagesNotifier, IRemoteMessagesPublisher
{
    public event HandleRemoteOperationMessages? RemoteOperationPerformedSuccessfully;

    public event HandleRemoteOperationMessages? RemoteOperationEndedWithErrors;

    public void NotifySuccessfulRemoteOperationPerformed(IReadOnlyList<string> messages) =>
        RemoteOperationPerformedSuccessfully?.Invoke(messages);

    public void NotifyRemoteOperationEndedWithError(IReadOnlyList<string> messages) =>
        RemoteOperationEndedWithErrors?.Invoke(messages);
}
