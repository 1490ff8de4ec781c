/*
 * The credential state with neither a user name nor a password. Further empty input keeps this
 * state. A valid password moves to a state that lacks the user name, and a valid user name moves
 * to one that lacks the password, each carrying the value given.
 */
namespace WH40kCharacterManager.viewModel.settings.state;

using WH40kCharacterManager.io;
using WH40kCharacterManager.message;

/// <summary>No user name and no password given: saving removes the stored credentials, if any.</summary>
public sealed class EmptyCredentialsState : CredentialChangeStateBase
{
    public EmptyCredentialsState(IUserCredentialsRepository credentialsRepository, IMessageDisplayer messageDisplayer)
        : base(credentialsRepository, messageDisplayer)
    {
    }

    public override ICredentialChangeState EmptyPasswordProvided()
    {
        return this;
    }

    public override ICredentialChangeState EmptyUsernameProvided()
    {
        return this;
    }

    public override CharacterStatePersistanceResult TryToPersistCredentials()
    {
        try
        {
            CredentialsRepository.DeleteExistingCredentialsIfAny();
            // Whether saving succeeds or fails, the state stays this one; only the flag tells the
            // caller whether to go on.
            return new CharacterStatePersistanceResult(this, true);
        }
        catch (Exception)
        {
            MessageDisplayer.Display(MessageType.SAVING_CREDENTIALS_ERROR);
            return new CharacterStatePersistanceResult(this, false);
        }
    }

    public override ICredentialChangeState ValidPasswordProvided(string password)
    {
        // The given password is carried into the new state, so it is not lost while the user name
        // is still empty.
        return new EmptyUsernameState(CredentialsRepository, MessageDisplayer, password);
    }

    public override ICredentialChangeState ValidUsernameProvided(string username)
    {
        return new EmptyPasswordState(CredentialsRepository, MessageDisplayer, username);
    }
}
