/*
 * Bundles the user repository, the credentials repository and the message displayer into one
 * read-only holder, so all three can be passed around as a single object.
 */
using WH40kCharacterManager.io;
using WH40kCharacterManager.message;

namespace WH40kCharacterManager.viewModel.user.state;

public sealed class UserCreationStateContext
{
    public UserCreationStateContext(IUserRepository userRepository,
        IUserCredentialsRepository userCredentialsRepository, IMessageDisplayer messageDisplayer)
    {
        UserRepository = userRepository;
        UserCredentialsRepository = userCredentialsRepository;
        MessageDisplayer = messageDisplayer;
    }

    public IUserRepository UserRepository { get; }

    public IUserCredentialsRepository UserCredentialsRepository { get; }

    public IMessageDisplayer MessageDisplayer { get; }
}
