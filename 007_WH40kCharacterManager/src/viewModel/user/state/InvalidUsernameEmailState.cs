/*
 * State where only the password is valid; it keeps the password and reports a missing username and
 * email. A valid username or email moves to the state missing only the other field, passing the
 * password along. An invalid password returns to the all-invalid state and loses it.
 */
using System.Collections.Generic;

namespace WH40kCharacterManager.viewModel.user.state
{
    public sealed class InvalidUsernameEmailState : IncompleteUserCreationState
    {
        private string _password;

        public InvalidUsernameEmailState(UserCreationStateContext stateContext, string password)
            : base(stateContext)
        {
            _password = password;
            // The username message comes first, then the email message, so the lines appear in
            // form order.
            ValidationErrors = [InvalidUsernameMessage, InvalidEmailMessage];
        }

        protected override IReadOnlyCollection<string> ValidationErrors { get; }

        public override IUserCreationState InvalidEmailProvided()
        {
            return this;
        }

        public override IUserCreationState InvalidPasswordProvided()
        {
            return new AllInvalidState(StateContext);
        }

        public override IUserCreationState InvalidUsernameProvided()
        {
            return this;
        }

        public override IUserCreationState ValidEmailProvided(string email)
        {
            return new InvalidUsernameState(StateContext, email, _password);
        }

        public override IUserCreationState ValidPasswordProvided(string password)
        {
            // Replaces the stored password without changing state, so later transitions carry the
            // latest valid password.
            _password = password;
            return this;
        }

        public override IUserCreationState ValidUsernameProvided(string username)
        {
            return new InvalidEmailState(StateContext, username, _password);
        }
    }
}
