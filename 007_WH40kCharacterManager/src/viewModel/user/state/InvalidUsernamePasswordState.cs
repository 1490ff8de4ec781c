/*
 * State where only the email is valid; it keeps the email and reports a missing username and
 * password. A valid username or password moves to the state missing just the other one, carrying
 * the email. An invalid email sends it back to the all-invalid state. A new valid email overwrites
 * the stored one in place.
 */
using System.Collections.Generic;

namespace WH40kCharacterManager.viewModel.user.state
{
    public sealed class InvalidUsernamePasswordState : IncompleteUserCreationState
    {
        private string _email;

        public InvalidUsernamePasswordState(UserCreationStateContext stateContext, string email) : base(stateContext)
        {
            _email = email;
            ValidationErrors = [InvalidUsernameMessage, InvalidPasswordMessage];
        }

        protected override IReadOnlyCollection<string> ValidationErrors { get; }

        public override IUserCreationState InvalidEmailProvided()
        {
            return new AllInvalidState(StateContext);
        }

        public override IUserCreationState InvalidPasswordProvided()
        {
            return this;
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
            // Arguments go email first, then password, matching InvalidUsernameState's
            // constructor.
            return new InvalidUsernameState(StateContext, _email, password);
        }

        public override IUserCreationState ValidUsernameProvided(string username)
        {
            return new InvalidPasswordState(StateContext, username, _email);
        }
    }
}
