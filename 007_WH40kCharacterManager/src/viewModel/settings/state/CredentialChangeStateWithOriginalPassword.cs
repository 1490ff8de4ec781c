namespace WH40kCharacterManager.viewModel.settings.state;

using WH40kCharacterManager.io;
using WH40kCharacterManager.message;

/// <summary>A credential change state for credentials already saved: an emptied password keeps the saved one.</summary>
public abstract class CredentialChangeStateWithOriginalPassword : CredentialChangeStateBase
{
    protected CredentialChangeStateWithOriginalPassword(IUserCredentialsRepository credentialsRepository,
        IMessageDisplayer messageDisplayer, string originalPassword) : base(credentialsRepository, messageDisplayer)
    {
        OriginalPassword = originalPassword;
    }

    protected string OriginalPassword { get; }
}
