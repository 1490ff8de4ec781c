/*
 * State where the email and password are valid and only the username is missing. A valid username
 * completes the set and moves to CompleteUserCreationState. An invalid email or password moves to
 * the two-field state for that pair, keeping only the value still valid. Valid emails or passwords
 * overwrite the stored values without changing state.
 */
using System.Collections.Generic;

namespace WH40kCharacterManager.viewModel.user.state
{
    public sealed class InvalidUsernameState : IncompleteUserCreationState
    {
        private string _email;
        private string _password;

        public InvalidUsernameState(UserCreationStateContext stateContext, string email, string password)
            : base(stateContext)
        {
            _email = email;
            _password = password;
            ValidationErrors = [InvalidUsernameMessage];
        }

        protected override IReadOnlyCollection<string> ValidationErrors { get; }

        public override IUserCreationState InvalidEmailProvided()
        {
            return new InvalidUsernameEmailState(StateContext, _password);
        }

        public override IUserCreationState InvalidPasswordProvided()
        {
            return new InvalidUsernamePasswordState(StateContext, _email);
        }

        public override IUserCreationState InvalidUsernameProvided()
        {
            return this;
        }

        public override IUserCreationState ValidEmailProvided(string email)
        {
            _email = email;
            return this;
        }

        public override IUserCreationState ValidPasswordProvided(string password)
        {
            _password = password;
            return this;
        }

        public override IUserCreationState ValidUsernameProvided(string username)
        {
            // CompleteUserCreationState takes username, email and password in that order, while
            // this class stores email and password in that order.
            return new CompleteUserCreationState(StateContext, username, _email, _password);
        }
    }
}
