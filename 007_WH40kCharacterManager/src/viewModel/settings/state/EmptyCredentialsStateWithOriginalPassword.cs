/*
 * Moves the credentials settings on from the state where both fields are empty. Emptying either
 * field again keeps this instance. A valid user name or password leads to the state where only the
 * other field is empty, and the saved password travels along into it.
 */
namespace WH40kCharacterManager.viewModel.settings.state;

using WH40kCharacterManager.io;
using WH40kCharacterManager.message;

/// <summary>Saved credentials whose user name and password were both emptied: saving removes them.</summary>
public sealed class EmptyCredentialsStateWithOriginalPassword : CredentialChangeStateWithOriginalPassword
{
    public EmptyCredentialsStateWithOriginalPassword(IUserCredentialsRepository credentialsRepository,
        IMessageDisplayer messageDisplayer, string originalPassword) : base(credentialsRepository, messageDisplayer,
        originalPassword)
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
            // After the delete succeeds, the next state carries no original password, since
            // nothing is stored any more.
            return new CharacterStatePersistanceResult(new EmptyCredentialsState(CredentialsRepository, MessageDisplayer), true);
        }
        catch (Exception)
        {
            MessageDisplayer.Display(MessageType.SAVING_CREDENTIALS_ERROR);
            // On failure the state stays as it was, so saving can be tried again.
            return new CharacterStatePersistanceResult(this, false);
        }
    }

    public override ICredentialChangeState ValidPasswordProvided(string password)
    {
        return new EmptyUsernameStateWithOriginalPassword(CredentialsRepository, MessageDisplayer, password,
            OriginalPassword);
    }

    public override ICredentialChangeState ValidUsernameProvided(string username)
    {
        return new EmptyPasswordStateWithOriginalPassword(CredentialsRepository, MessageDisplayer, username,
            OriginalPassword);
    }
}
