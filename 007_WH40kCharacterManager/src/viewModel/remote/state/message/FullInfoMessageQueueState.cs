/*
 * Message queue state holding only info messages. More info messages are appended to the same
 * list. An error moves everything into MessageQueueWithErrorState, and a flush publishes the list
 * as success and returns to EmptyMessageQueueState.
 */
using WH40kCharacterManager.viewModel.remote.events;

namespace WH40kCharacterManager.viewModel.remote.state.message;

public sealed class FullInfoMessageQueueState : IRemoteOperationMessageQueueState
{
    private readonly IRemoteMessagesNotifier _messagesPublisher;
    private readonly List<string> _messages;

    public FullInfoMessageQueueState(IRemoteMessagesNotifier messagesPublisher,
        string firstMessage)
    {
        _messagesPublisher = messagesPublisher;
        // The list always holds at least one message, because this state is entered only with one.
        _messages = [firstMessage];
    }

    public IRemoteOperationMessageQueueState AddErrorMessageToQueue(string message)
    {
        // The queued info messages are handed over so they come before the error in the final
        // report.
        return new MessageQueueWithErrorState(_messagesPublisher, _messages, message);
    }

    public IRemoteOperationMessageQueueState AddInfoMessageToQueue(string message)
    {
        _messages.Add(message);
        return this;
    }

    public IRemoteOperationMessageQueueState RemoveMessagesFromQueue()
    {
        // The list is given to the notifier as it is and is not cleared. The returned empty state
        // starts with nothing queued.
        _messagesPublisher.NotifySuccessfulRemoteOperationPerformed(_messages);
        return new EmptyMessageQueueState(_messagesPublisher);
    }
}
