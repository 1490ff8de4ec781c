/*
 * Starting state of the user creation machine, holding no values because no field is valid yet.
 * Invalid input keeps this state. The first valid field moves to the state where only the other
 * two are missing, carrying that value along.
 */
using System.Collections.Generic;

namespace WH40kCharacterManager.viewModel.user.state
{
    public sealed class AllInvalidState : IncompleteUserCreationState
    {
        /// <summary>
        /// Lists all three messages in username, email, password order, which is the order
        /// CreateUserAsync joins them in.
        /// </summary>
        protected override IReadOnlyCollection<string> ValidationErrors { get; } =
        [
            InvalidUsernameMessage,
            InvalidEmailMessage,
            InvalidPasswordMessage
        ];
        
        public AllInvalidState(UserCreationStateContext stateContext) : base(stateContext)
        {
        }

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
            return this;
        }

        public override IUserCreationState ValidEmailProvided(string email)
        {
            return new InvalidUsernamePasswordState(StateContext, email);
        }

        public override IUserCreationState ValidPasswordProvided(string password)
        {
            return new InvalidUsernameEmailState(StateContext, password);
        }

        public override IUserCreationState ValidUsernameProvided(string username)
        {
            return new InvalidEmailPasswordState(StateContext, username);
        }
    }
}
