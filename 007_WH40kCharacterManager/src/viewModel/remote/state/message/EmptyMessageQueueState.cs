/*
 * Starting and resting state of the remote-operation message queue. The first info message moves
 * it to FullInfoMessageQueueState and the first error moves it to MessageQueueWithErrorState.
 * Flushing while empty still publishes a success notice.
 */
using WH40kCharacterManager.viewModel.remote.events;

namespace WH40kCharacterManager.viewModel.remote.state.message;

public sealed class EmptyMessageQueueState : IRemoteOperationMessageQueueState
{
    /// <summary>
    /// The array is shared by every instance and is sent as the notice when nothing was queued.
    /// </summary>
    private static readonly string[] NoChangesMessages = ["No changes to apply."];

    private readonly IRemoteMessagesNotifier _messagesPublisher;

    public EmptyMessageQueueState(IRemoteMessagesNotifier messagesPublisher)
    {
        _messagesPublisher = messagesPublisher;
    }

    public IRemoteOperationMessageQueueState AddErrorMessageToQueue(string message)
    {
        return new MessageQueueWithErrorState(_messagesPublisher, message);
    }

    public IRemoteOperationMessageQueueState AddInfoMessageToQueue(string message)
    {
        return new FullInfoMessageQueueState(_messagesPublisher, message);
    }

    public IRemoteOperationMessageQueueState RemoveMessagesFromQueue()
    {
        // Flushing an empty queue reports success with the single "No changes" message and stays
        // in this state.
        _messagesPublisher.NotifySuccessfulRemoteOperationPerformed(NoChangesMessages);
        return this;
    }
}
