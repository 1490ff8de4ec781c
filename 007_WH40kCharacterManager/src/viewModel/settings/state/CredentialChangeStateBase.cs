/*
 * Common base of the credential edit states. It holds the credentials repository and message
 * displayer that each state needs in order to persist or report, and leaves every transition and
 * the persisting to the subclasses. Each transition returns the state to use next, which may be
 * the same object or a new one.
 */
namespace WH40kCharacterManager.viewModel.settings.state;

using WH40kCharacterManager.io;
using WH40kCharacterManager.message;

public abstract class CredentialChangeStateBase : ICredentialChangeState
{
    protected CredentialChangeStateBase(IUserCredentialsRepository credentialsRepository,
        IMessageDisplayer messageDisplayer)
    {
        CredentialsRepository = credentialsRepository;
        MessageDisplayer = messageDisplayer;
    }

    protected IUserCredentialsRepository CredentialsRepository { get; }

    protected IMessageDisplayer MessageDisplayer { get; }

    public abstract ICredentialChangeState ValidUsernameProvided(string username);

    public abstract ICredentialChangeState ValidPasswordProvided(string password);

    public abstract ICredentialChangeState EmptyUsernameProvided();

    public abstract ICredentialChangeState EmptyPasswordProvided();

    public abstract CharacterStatePersistanceResult TryToPersistCredentials();
}
