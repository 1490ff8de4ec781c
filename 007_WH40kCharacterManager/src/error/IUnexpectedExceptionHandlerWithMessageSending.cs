/*
 * Asynchronous exception handler that also takes a title for the message it sends.
 */
namespace WH40kCharacterManager.error;

public interface IUnexpectedExceptionHandlerWithMessageSending
{
    Task HandleAsync(Exception e, string messageTitle);
}
