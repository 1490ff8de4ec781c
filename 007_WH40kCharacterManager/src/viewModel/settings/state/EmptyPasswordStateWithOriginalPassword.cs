/*
 * Holds an empty password field while a previously saved password, OriginalPassword, exists.
 * Saving is allowed here and writes the current username with OriginalPassword. Typing a password
 * moves to ValidCredentialsStateWithOriginalPassword, and clearing the username moves to
 * EmptyCredentialsStateWithOriginalPassword. Both carry the original forward.
 */
namespace WH40kCharacterManager.viewModel.settings.state;

using WH40kCharacterManager.data;
using WH40kCharacterManager.io;
using WH40kCharacterManager.message;

public sealed class EmptyPasswordStateWithOriginalPassword : CredentialChangeStateWithOriginalPassword
{
    private string _username;

    public EmptyPasswordStateWithOriginalPassword(IUserCredentialsRepository credentialsRepository,
        IMessageDisplayer messageDisplayer, string username, string originalPassword) : base(credentialsRepository,
        messageDisplayer, originalPassword)
    {
        _username = username;
    }

    public override ICredentialChangeState EmptyPasswordProvided()
    {
        return this;
    }

    public override ICredentialChangeState EmptyUsernameProvided()
    {
        // The username is dropped, but OriginalPassword is kept so a later save can still fall
        // back to it.
        return new EmptyCredentialsStateWithOriginalPassword(CredentialsRepository, MessageDisplayer, OriginalPassword);
    }

    public override CharacterStatePersistanceResult TryToPersistCredentials()
    {
        try
        {
            // An empty field means the password stays unchanged: the saved pair is the new
            // username and OriginalPassword.
            CredentialsRepository.SaveCredentials(new UserCredentials(_username, OriginalPassword));
            // On success the state is kept, since its data already matches what was saved.
            return new CharacterStatePersistanceResult(this, true);
        }
        catch (Exception)
        {
            // Any exception from saving is shown as one message, and the result reports failure
            // with this state kept.
            MessageDisplayer.Display(MessageType.SAVING_CREDENTIALS_ERROR);
            return new CharacterStatePersistanceResult(this, false);
        }
    }

    public override ICredentialChangeState ValidPasswordProvided(string password)
    {
        return new ValidCredentialsStateWithOriginalPassword(
            CredentialsRepository,
            MessageDisplayer,
            _username,
            password,
            OriginalPassword
        );
    }

    public override ICredentialChangeState ValidUsernameProvided(string username)
    {
        _username = username;
        return this;
    }
}
