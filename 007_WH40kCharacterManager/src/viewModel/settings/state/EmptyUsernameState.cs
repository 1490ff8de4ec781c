/*
 * Holds a password without a username. Saving is refused with a username prompt. Entering a
 * username moves to ValidCredentialsState with the remembered password, and clearing the password
 * moves to EmptyCredentialsState.
 */
namespace WH40kCharacterManager.viewModel.settings.state;

using WH40kCharacterManager.io;
using WH40kCharacterManager.message;

public sealed class EmptyUsernameState : CredentialChangeStateBase
{
    private string _password;

    public EmptyUsernameState(IUserCredentialsRepository credentialsRepository, IMessageDisplayer messageDisplayer,
        string password) :
        base(credentialsRepository, messageDisplayer)
    {
        _password = password;
    }

    public override ICredentialChangeState EmptyPasswordProvided()
    {
        // The remembered password is discarded here, since both fields are now empty.
        return new EmptyCredentialsState(CredentialsRepository, MessageDisplayer);
    }

    public override ICredentialChangeState EmptyUsernameProvided()
    {
        return this;
    }

    public override CharacterStatePersistanceResult TryToPersistCredentials()
    {
        MessageDisplayer.Display(MessageType.PROVIDE_USERNAME_ERROR_PROMPT);
        // Failure keeps this state so the entered password survives until a username arrives.
        return new CharacterStatePersistanceResult(this, false);
    }

    public override ICredentialChangeState ValidPasswordProvided(string password)
    {
        // Only the remembered password changes; a username is still missing, so the state stays
        // the same.
        _password = password;
        return this;
    }

    public override ICredentialChangeState ValidUsernameProvided(string username)
    {
        return new ValidCredentialsState(CredentialsRepository, MessageDisplayer, username, _password);
    }
}
