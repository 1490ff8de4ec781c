/*
 * Reads the stored user credentials.
 */
using WH40kCharacterManager.data;

namespace WH40kCharacterManager.io;

public interface IUserCredentialsReadOnlyRepository
{
    UserCredentials GetCredentials();
}
