/*
 * Publishes requests to display a typed message with placeholder values.
 */
namespace WH40kCharacterManager.message;

public interface IMessageEventPublisher
{
    event HandleMessageNeededToDisplay MessageRequestedToDisplay;
}
