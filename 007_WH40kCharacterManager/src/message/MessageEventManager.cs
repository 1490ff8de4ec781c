/*
 * Relays each message request to the MessageRequestedToDisplay subscribers; with none attached,
 * the request is dropped.
 */
namespace WH40kCharacterManager.message;

public sealed class MessageEventManager : IMessageEventNotifier, IMessageEventPublisher
{
    public event HandleMessageNeededToDisplay? MessageRequestedToDisplay;

    public void NotifyMessageNeededToDisplay(MessageType type, params string[] templatePlaceholderValues)
        => MessageRequestedToDisplay?.Invoke(type, templatePlaceholderValues);
}
