/*
 * Common base for every state with at least one invalid field. Creation is refused, and each
 * subclass only supplies the messages for its missing fields.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using static WH40kCharacterManager.message.MessageType;

namespace WH40kCharacterManager.viewModel.user.state
{
    public abstract class IncompleteUserCreationState : UserCreationState
    {
        protected const string InvalidUsernameMessage = "Provide username";
        protected const string InvalidEmailMessage = "Provide valid email";
        protected const string InvalidPasswordMessage = "Provide password";
        
        protected IncompleteUserCreationState(UserCreationStateContext stateContext) : base(stateContext)
        {
        }
        
        protected abstract IReadOnlyCollection<string> ValidationErrors { get; }

        public sealed override Task<bool> CreateUserAsync()
        {
            // Messages are joined one per line, e.g. "Provide username\nProvide password" for a
            // state missing username and password. No repository is called, and the returned task
            // is already completed with false.
            MessageDisplayer.Display(USER_DATA_INVALID, string.Join('\n', ValidationErrors));
            
            return Task.FromResult(false);
        }
    }
}
