/*
 * State where the username and password are valid and only the email is missing. A valid email
 * completes the set and moves to CompleteUserCreationState with all three values. An invalid
 * username or password moves to the state missing that field as well, keeping only the value still
 * valid. New valid usernames or passwords overwrite the stored ones without a transition.
 */
using System.Collections.Generic;

namespace WH40kCharacterManager.viewModel.user.state
{
    public sealed class InvalidEmailState : IncompleteUserCreationState
    {
        private string _username;
        private string _password;
        
        public InvalidEmailState(UserCreationStateContext stateContext, string username, string password) : base(stateContext)
        {
            _username = username;
            _password = password;
            // This single message is what CreateUserAsync shows until an email is accepted.
            ValidationErrors = [InvalidEmailMessage];
        }
        
        protected override IReadOnlyCollection<string> ValidationErrors { get; }

        public override IUserCreationState InvalidEmailProvided()
        {
            return this;
        }

        public override IUserCreationState InvalidPasswordProvided()
        {
            return new InvalidEmailPasswordState(StateContext, _username);
        }

        public override IUserCreationState InvalidUsernameProvided()
        {
            return new InvalidUsernameEmailState(StateContext, _password);
        }

        public override IUserCreationState ValidEmailProvided(string email)
        {
            return new CompleteUserCreationState(StateContext, _username, email, _password);
        }

        public override IUserCreationState ValidPasswordProvided(string password)
        {
            _password = password;
            return this;
        }

        public override IUserCreationState ValidUsernameProvided(string username)
        {
            _username = username;
            return this;
        }
    }
}
