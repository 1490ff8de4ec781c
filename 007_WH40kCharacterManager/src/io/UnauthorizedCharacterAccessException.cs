namespace WH40kCharacterManager.io;

/// <summary>The remote character store refused the stored credentials.</summary>
public sealed class UnauthorizedCharacterAccessException : Exception
{
    public UnauthorizedCharacterAccessException(string message) : base(message)
    {
    }
}
