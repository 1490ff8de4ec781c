/*
 * Asynchronous handler that receives an unexpected exception to process.
 */
namespace WH40kCharacterManager.error;

public interface IUnexpectedExceptionHandler
{
    Task HandleAsync(Exception e);
}
