/*
 * Holds a username without a password. Saving is refused with a password prompt, and entering a
 * password moves to ValidCredentialsState. Clearing the username too moves to
 * EmptyCredentialsState.
 */
namespace WH40kCharacterManager.viewModel.settings.state;

using WH40kCharacterManager.io;
using WH40kCharacterManager.message;

public sealed class EmptyPasswordState : CredentialChangeStateBase
{
    private string _username;

    public EmptyPasswordState(IUserCredentialsRepository credentialsRepository, IMessageDisplayer messageDisplayer,
        string username) : base(credentialsRepository, messageDisplayer)
    {
        _username = username;
    }

    public override ICredentialChangeState EmptyPasswordProvided()
    {
        return this;
    }

    public override ICredentialChangeState EmptyUsernameProvided()
    {
        // The stored username is dropped here, because both fields are now empty.
        return new EmptyCredentialsState(CredentialsRepository, MessageDisplayer);
    }

    public override CharacterStatePersistanceResult TryToPersistCredentials()
    {
        MessageDisplayer.Display(MessageType.PROVIDE_PASSWORD_ERROR_PROMPT);
        // Failure keeps this state, so the user can type a password and retry.
        return new CharacterStatePersistanceResult(this, false);
    }

    public override ICredentialChangeState ValidPasswordProvided(string password)
    {
        return new ValidCredentialsState(CredentialsRepository, MessageDisplayer, _username, password);
    }

    public override ICredentialChangeState ValidUsernameProvided(string username)
    {
        // Changes only the remembered username; the password is still missing, so the state stays
        // the same.
        _username = username;
        return this;
    }
}
