/*
 * Base of every user creation state: it holds the shared context and declares the six transitions
 * plus the create action. Each transition returns the state to use next, which may be the same
 * instance. Every state passes its StateContext into the states it creates, so the same
 * repositories and message displayer are shared through the whole chain.
 */
using System.Threading.Tasks;
using WH40kCharacterManager.io;
using WH40kCharacterManager.message;

namespace WH40kCharacterManager.viewModel.user.state
{
    public abstract class UserCreationState : IUserCreationState
    {
        protected UserCreationState(UserCreationStateContext stateContext)
        {
            StateContext = stateContext;
        }

        protected UserCreationStateContext StateContext { get; }
        
        protected IUserRepository UserRepository => StateContext.UserRepository;
        protected IUserCredentialsRepository UserCredentialsRepository => StateContext.UserCredentialsRepository;
        protected IMessageDisplayer MessageDisplayer => StateContext.MessageDisplayer;
        
        public abstract Task<bool> CreateUserAsync();

        public abstract IUserCreationState InvalidEmailProvided();
        
        public abstract IUserCreationState InvalidPasswordProvided();
        
        public abstract IUserCreationState InvalidUsernameProvided();

        public abstract IUserCreationState ValidEmailProvided(string email);
        
        public abstract IUserCreationState ValidPasswordProvided(string password);
        
        public abstract IUserCreationState ValidUsernameProvided(string username);
    }
}
