/*
 * Fixed user-facing texts for remote connection failures: invalid credentials, no connection, and
 * unknown errors. Because they are const, their values are compiled into callers in other
 * assemblies, which need rebuilding after any text change.
 */
namespace WH40kCharacterManager.message.io
{
    public static class Messages
    {
        public const string CredentialsErrorMessage = "Invalid credentials. Please check if credentials provided in application settings refer to an existing website user.";
        public const string ConnectionErrorMessage = "Unable to connect to the remote server. Please check your internet connection and/or firewall settings.";
        public const string UnknownErrorMessage = "Unknown error occured when connecting to remote server. Please try again later or contact with your GM.";
    }
}
