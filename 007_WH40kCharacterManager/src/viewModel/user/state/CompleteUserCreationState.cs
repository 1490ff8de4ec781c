/*
 * Final state of the user creation machine, reached only when username, email and password are all
 * valid, and the only state that calls the user repository. Valid input overwrites the stored
 * value and keeps this same instance. An invalid field moves to the state missing just that field,
 * dropping its value and keeping the other two.
 */
using System.Threading.Tasks;
using WH40kCharacterManager.data;
using WH40kCharacterManager.data.dto;
using WH40kCharacterManager.message;

namespace WH40kCharacterManager.viewModel.user.state
{
    public sealed class CompleteUserCreationState : UserCreationState
    {
        private string _username;
        private string _email;
        private string _password;
        
        public CompleteUserCreationState(
            UserCreationStateContext stateContext,
            string username,
            string email,
            string password) : base(stateContext)
        {
            _username = username;
            _email = email;
            _password = password;
        }

        public override async Task<bool> CreateUserAsync()
        {
            var userToCreate = new CreateUserDto(_username, _email, _password);
            // Three outcomes are handled: true means created, false is shown as a forbidden
            // message, and null as an uncontrolled-error message.
            bool? userCreated = await UserRepository.CreateUserAsync(userToCreate);

            if (userCreated == true)
            {
                // Credentials are stored only after a confirmed creation, so a rejected or failed
                // attempt leaves local settings untouched.
                SaveCredentialsInLocalSettings(userToCreate);
                MessageDisplayer.Display(MessageType.USER_CREATED);
                return true;
            }

            MessageType messageType = userCreated == false ? MessageType.FORBIDDEN : MessageType.UNCONTROLLED;
            MessageDisplayer.Display(messageType);

            // The state stays the same after a failed attempt, so the same values can be submitted
            // again.
            return false;
        }

        private void SaveCredentialsInLocalSettings(CreateUserDto userToCreate)
        {
            // Only the name and password go into the stored credentials; the email is not kept.
            var userCredentials = new UserCredentials(userToCreate.Name, userToCreate.Password);

            UserCredentialsRepository.SaveCredentials(userCredentials);
        }

        public override IUserCreationState InvalidEmailProvided()
        {
            return new InvalidEmailState(StateContext, _username, _password);
        }

        public override IUserCreationState InvalidPasswordProvided()
        {
            return new InvalidPasswordState(StateContext, _username, _email);
        }

        public override IUserCreationState InvalidUsernameProvided()
        {
            return new InvalidUsernameState(StateContext, _email, _password);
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
            _username = username;
            return this;
        }
    }
}
