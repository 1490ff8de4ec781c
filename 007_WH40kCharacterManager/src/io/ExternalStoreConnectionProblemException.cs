/*
 * Signals that a remote server could not be reached, and keeps the transport error as its inner
 * exception.
 */
namespace WH40kCharacterManager.io;

public sealed class ExternalStoreConnectionProblemException : Exception
{
    public ExternalStoreConnectionProblemException(string message, Exception? innerException = null)
        : base(message, innerException)
    {
    }
}
