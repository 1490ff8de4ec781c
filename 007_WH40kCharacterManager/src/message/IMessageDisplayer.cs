/*
 * Displays typed messages filled with template values, or raw strings, or shows a wait message
 * that returns an IDisposable for the caller to dispose.
 */
namespace WH40kCharacterManager.message;

public delegate void HandleMessageNeededToDisplay(MessageType type, params string[] templatePlaceholderValues);

public interface IMessageDisplayer
{
    void Display(MessageType messageType, params string[] templatePlaceholderValues);
    void Display(string message);
    IDisposable DisplayWaitMessage();
}
