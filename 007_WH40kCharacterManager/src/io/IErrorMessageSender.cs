/*
 * Sends error message content asynchronously.
 */
using WH40kCharacterManager.error;

namespace WH40kCharacterManager.io;

public interface IErrorMessageSender
{
    Task SendErrorMessageAsync(ErrorMessageContent messageContent);
}
