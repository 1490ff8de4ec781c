/*
 * Creates a user asynchronously and returns a nullable bool as the result.
 */
using WH40kCharacterManager.data.dto;

namespace WH40kCharacterManager.io;

public interface IUserRepository
{
    Task<bool?> CreateUserAsync(CreateUserDto userToCreate);
}
