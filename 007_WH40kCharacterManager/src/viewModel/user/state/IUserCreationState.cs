/*
 * User creation state: valid and invalid username, email and password inputs each return the next
 * state, and CreateUserAsync returns a bool asynchronously.
 */
namespace WH40kCharacterManager.viewModel.user.state;

public interface IUserCreationState
{
    IUserCreationState ValidUsernameProvided(string username);
    IUserCreationState ValidEmailProvided(string email);
    IUserCreationState ValidPasswordProvided(string password);
    IUserCreationState InvalidUsernameProvided();
    IUserCreationState InvalidEmailProvided();
    IUserCreationState InvalidPasswordProvided();
    Task<bool> CreateUserAsync();
}
