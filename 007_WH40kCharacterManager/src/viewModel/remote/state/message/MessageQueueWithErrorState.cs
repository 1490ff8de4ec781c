/*
 * Message queue state entered once any error has been queued. After that, info and error messages
 * are appended alike, and a flush reports the whole list as an error before returning to
 * EmptyMessageQueueState.
 */
using WH40kCharacterManager.viewModel.remote.events;

namespace WH40kCharacterManager.viewModel.remote.state.message;

public sealed class MessageQueueWithErrorState : IRemoteOperationMessageQueueState
{
    private readonly IRemoteMessagesNotifier _messagesPublisher;
    private readonly List<string> _messages;

    public MessageQueueWithErrorState(IRemoteMessagesNotifier messagesPublisher,
        IReadOnlyList<string> infoMessages,
        string errorMessage)
    {
        _messagesPublisher = messagesPublisher;
        // Copies the info messages into a new list and then appends the error, so the order in
        // which they arrived is kept.
        _messages = [.. infoMessages, errorMessage];
    }

    /// <summary>
    /// Used when the first message is an error. It delegates with no prior info messages, so the
    /// list starts with just that error.
    /// </summary>
    public MessageQueueWithErrorState(IRemoteMessagesNotifier messagesPublisher,
        string errorMessage) : this(messagesPublisher, Array.Empty<string>(), errorMessage)
    {
    }

    public IRemoteOperationMessageQueueState AddErrorMessageToQueue(string message)
    {
        _messages.Add(message);
        return this;
    }

    /// <summary>
    /// Info messages are appended here too, because the flush reports the whole list as an error.
    /// </summary>
    public IRemoteOperationMessageQueueState AddInfoMessageToQueue(string message)
    {
        _messages.Add(message);
        return this;
    }

    public IRemoteOperationMessageQueueState RemoveMessagesFromQueue()
    {
        // The info messages are part of the error report, not published separately as a success.
        _messagesPublisher.NotifyRemoteOperationEndedWithError(_messages);
        return new EmptyMessageQueueState(_messagesPublisher);
    }
}
