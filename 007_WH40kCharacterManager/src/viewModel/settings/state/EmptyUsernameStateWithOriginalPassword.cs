/*
 * Has the same shape as EmptyUsernameState, but it also carries the previously saved password.
 * Every state it moves to keeps that value. Saving is still refused, because a username is
 * required even though a password is known.
 */
namespace WH40kCharacterManager.viewModel.settings.state;

using WH40kCharacterManager.io;
using WH40kCharacterManager.message;

public sealed class EmptyUsernameStateWithOriginalPassword : CredentialChangeStateWithOriginalPassword
{
    /// <summary>
    /// The password typed so far, which is replaced on each valid password input.
    /// </summary>
    public string _password;

    public EmptyUsernameStateWithOriginalPassword(IUserCredentialsRepository credentialsRepository,
        IMessageDisplayer messageDisplayer, string password, string originalPassword) :
        base(credentialsRepository, messageDisplayer, originalPassword)
    {
        _password = password;
    }

    public override ICredentialChangeState EmptyPasswordProvided()
    {
        // The typed password is dropped, but OriginalPassword is carried on.
        return
            new EmptyCredentialsStateWithOriginalPassword(CredentialsRepository, MessageDisplayer, OriginalPassword);
    }

    public override ICredentialChangeState EmptyUsernameProvided()
    {
        return this;
    }

    public override CharacterStatePersistanceResult TryToPersistCredentials()
    {
        // Unlike an empty password, an empty username has no saved fallback, so saving always
        // shows the username prompt and fails.
        MessageDisplayer.Display(MessageType.PROVIDE_USERNAME_ERROR_PROMPT);
        return new CharacterStatePersistanceResult(this, false);
    }

    public override ICredentialChangeState ValidPasswordProvided(string password)
    {
        _password = password;
        return this;
    }

    public override ICredentialChangeState ValidUsernameProvided(string username)
    {
        // The typed password and the saved original are both passed on, so a later cleared
        // password can still fall back to the original.
        return new ValidCredentialsStateWithOriginalPassword(
            CredentialsRepository,
            MessageDisplayer,
            username,
            _password,
            OriginalPassword
        );
    }
}
