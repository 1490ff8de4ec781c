/*
 * Holds a username and a password with no saved password behind them. Edits to either field update
 * this same instance. Clearing one field moves to the matching Empty state and keeps the other
 * field. A successful save moves to ValidCredentialsStateWithOriginalPassword, so the just-saved
 * password becomes the fallback for later edits.
 */
namespace WH40kCharacterManager.viewModel.settings.state;

using WH40kCharacterManager.data;
using WH40kCharacterManager.io;
using WH40kCharacterManager.message;

public sealed class ValidCredentialsState : CredentialChangeStateBase
{
    private string _username;
    private string _password;

    public ValidCredentialsState(IUserCredentialsRepository credentialsRepository, IMessageDisplayer messageDisplayer, string username,
        string password) : base(credentialsRepository, messageDisplayer)
    {
        _username = username;
        _password = password;
    }

    public override ICredentialChangeState EmptyPasswordProvided()
    {
        // Only the username is carried over, because no saved password exists to fall back to.
        return new EmptyPasswordState(CredentialsRepository, MessageDisplayer, _username);
    }

    public override ICredentialChangeState EmptyUsernameProvided()
    {
        return new EmptyUsernameState(CredentialsRepository, MessageDisplayer, _password);
    }

    public override CharacterStatePersistanceResult TryToPersistCredentials()
    {
        try
        {
            // Saves exactly the current pair.
            CredentialsRepository.SaveCredentials(new UserCredentials(_username, _password));
            // The four-argument constructor makes the saved password the original too. For
            // example, saving U with P1 gives a state whose OriginalPassword is P1.
            return new CharacterStatePersistanceResult(
                new ValidCredentialsStateWithOriginalPassword(CredentialsRepository, MessageDisplayer, _username, _password), true);
        }
        catch (Exception)
        {
            MessageDisplayer.Display(MessageType.SAVING_CREDENTIALS_ERROR);
            // On any exception the unsaved values are kept in this state for a retry.
            return new CharacterStatePersistanceResult(this, false);
        }
    }

    public override ICredentialChangeState ValidPasswordProvided(string password)
    {
        _password = password;
        return this;
    }

    public override ICredentialChangeState ValidUsernameProvided(string username)
    {
        _username = username;
        return this;
    }
}
