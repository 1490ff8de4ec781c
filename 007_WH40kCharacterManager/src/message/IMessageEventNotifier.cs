/*
 * Raises a request to display a typed message with template values.
 */
namespace WH40kCharacterManager.message;

public interface IMessageEventNotifier
{
    void NotifyMessageNeededToDisplay(MessageType type, params string[] templatePlaceholderValues);
}
