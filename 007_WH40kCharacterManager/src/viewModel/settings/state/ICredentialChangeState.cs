/*
 * Credential change state: valid or empty username and password inputs each return the next state,
 * and persisting the credentials returns a result object.
 */
namespace WH40kCharacterManager.viewModel.settings.state;

public interface ICredentialChangeState
{
    ICredentialChangeState ValidUsernameProvided(string username);
    ICredentialChangeState ValidPasswordProvided(string password);
    ICredentialChangeState EmptyUsernameProvided();
    ICredentialChangeState EmptyPasswordProvided();
    CharacterStatePersistanceResult TryToPersistCredentials();
}
