/*
 * Holds a username, a password and the password last saved (OriginalPassword). Clearing the
 * password moves to a state that saves the username with the original. Clearing the username moves
 * to a state that refuses to save. A successful save starts a new instance whose original is the
 * password just saved.
 */
namespace WH40kCharacterManager.viewModel.settings.state;

using WH40kCharacterManager.data;
using WH40kCharacterManager.io;
using WH40kCharacterManager.message;

public sealed class ValidCredentialsStateWithOriginalPassword : CredentialChangeStateWithOriginalPassword
{
    private string _username;
    private string _password;

    public ValidCredentialsStateWithOriginalPassword(IUserCredentialsRepository credentialsRepository,
        IMessageDisplayer messageDisplayer, string username, string password, string originalPassword) : base(
        credentialsRepository,
        messageDisplayer, originalPassword)
    {
        _username = username;
        _password = password;
    }

    /// <summary>
    /// Used after a save: the saved password doubles as the original, for example (U, P1) becomes
    /// (U, P1, original P1).
    /// </summary>
    public ValidCredentialsStateWithOriginalPassword(IUserCredentialsRepository credentialsRepository,
        IMessageDisplayer messageDisplayer, string username, string password) : this(credentialsRepository,
        messageDisplayer, username, password, password)
    {
    }

    public override ICredentialChangeState EmptyPasswordProvided()
    {
        // The typed password is dropped. Saving from the next state writes _username with
        // OriginalPassword instead.
        return new EmptyPasswordStateWithOriginalPassword(CredentialsRepository, MessageDisplayer, _username,
            OriginalPassword);
    }

    public override ICredentialChangeState EmptyUsernameProvided()
    {
        // The typed password and the original both go forward, so entering a username later
        // restores a full valid state.
        return new EmptyUsernameStateWithOriginalPassword(CredentialsRepository, MessageDisplayer, _password,
            OriginalPassword);
    }

    public override CharacterStatePersistanceResult TryToPersistCredentials()
    {
        try
        {
            CredentialsRepository.SaveCredentials(new UserCredentials(_username, _password));
            // The fallback is replaced: with original P1, typing P2 and saving gives a state whose
            // original is P2. Clearing the field afterwards then saves P2.
            return new CharacterStatePersistanceResult(
                new ValidCredentialsStateWithOriginalPassword(CredentialsRepository, MessageDisplayer, _username, _password), true);
        }
        catch (Exception)
        {
            MessageDisplayer.Display(MessageType.SAVING_CREDENTIALS_ERROR);
            // Failure keeps this state with OriginalPassword unchanged.
            return new CharacterStatePersistanceResult(this, false);
        }
    }

    public override ICredentialChangeState ValidPasswordProvided(string password)
    {
        // Only the typed password changes; OriginalPassword stays the last saved value until a
        // save succeeds.
        _password = password;
        return this;
    }

    public override ICredentialChangeState ValidUsernameProvided(string username)
    {
        _username = username;
        return this;
    }
}
