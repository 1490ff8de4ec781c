/*
 * Extends credential reading with saving credentials and deleting any existing ones.
 */
using WH40kCharacterManager.data;

namespace WH40kCharacterManager.io;

public interface IUserCredentialsRepository : IUserCredentialsReadOnlyRepository
{
    void SaveCredentials(UserCredentials credentials);

    void DeleteExistingCredentialsIfAny();
}
