/*
 * State where only the username is valid; it keeps that username and reports a missing email and
 * password on a create attempt. A valid email or password moves to the state missing only the
 * other one. An invalid username falls back to the all-invalid state and discards the username. A
 * new valid username replaces the stored one in place.
 */
using System.Collections.Generic;

namespace WH40kCharacterManager.viewModel.user.state
{
    public sealed class InvalidEmailPasswordState : IncompleteUserCreationState
    {
        private string _username;
        
        public InvalidEmailPasswordState(UserCreationStateContext stateContext, string username) : base(stateContext)
        {
            _username = username;
            ValidationErrors = [InvalidEmailMessage, InvalidPasswordMessage];
        }
        
        protected override IReadOnlyCollection<string> ValidationErrors { get; }

        public override IUserCreationState InvalidEmailProvided()
        {
            return this;
        }

        public override IUserCreationState InvalidPasswordProvided()
        {
            return this;
        }

        public override IUserCreationState InvalidUsernameProvided()
        {
            // Nothing is carried over, because no valid value remains.
            return new AllInvalidState(StateContext);
        }

        public override IUserCreationState ValidEmailProvided(string email)
        {
            return new InvalidPasswordState(StateContext, _username, email);
        }

        public override IUserCreationState ValidPasswordProvided(string password)
        {
            return new InvalidEmailState(StateContext, _username, password);
        }

        public override IUserCreationState ValidUsernameProvided(string username)
        {
            _username = username;
            return this;
        }
    }
}
