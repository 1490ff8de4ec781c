/*
 * State where the username and email are valid and only the password is missing. A valid password
 * moves to CompleteUserCreationState with the stored username and email. An invalid email or
 * username widens the missing set to two fields and drops that field's value. Valid usernames or
 * emails replace the stored ones on this same instance.
 */
using System.Collections.Generic;

namespace WH40kCharacterManager.viewModel.user.state
{
    public sealed class InvalidPasswordState : IncompleteUserCreationState
    {
        private string _username;
        private string _email;
        
        public InvalidPasswordState(UserCreationStateContext stateContext, string username, string email) : base(stateContext)
        {
            _username = username;
            _email = email;
            ValidationErrors = [InvalidPasswordMessage];
        }
        
        protected override IReadOnlyCollection<string> ValidationErrors { get; }

        public override IUserCreationState InvalidEmailProvided()
        {
            return new InvalidEmailPasswordState(StateContext, _username);
        }

        public override IUserCreationState InvalidPasswordProvided()
        {
            return this;
        }

        public override IUserCreationState InvalidUsernameProvided()
        {
            return new InvalidUsernamePasswordState(StateContext, _email);
        }

        public override IUserCreationState ValidEmailProvided(string email)
        {
            _email = email;
            return this;
        }

        public override IUserCreationState ValidPasswordProvided(string password)
        {
            // The password is never stored in this state; it goes straight into the complete
            // state.
            return new CompleteUserCreationState(StateContext, _username, _email, password);
        }

        public override IUserCreationState ValidUsernameProvided(string username)
        {
            _username = username;
            return this;
        }
    }
}
