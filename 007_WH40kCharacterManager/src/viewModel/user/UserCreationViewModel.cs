/*
 * Turns the three text inputs of a sign-up form into events on a user creation state machine, then
 * hands the create request to whichever state is current. Each handler classifies its input as
 * valid or invalid and replaces the current state with the one the transition returns, so the
 * state reflects the latest classification of every field.
 */
using System.Net.Mail;
using System.Threading.Tasks;
using WH40kCharacterManager.io;
using WH40kCharacterManager.message;
using WH40kCharacterManager.viewModel.user.state;

namespace WH40kCharacterManager.viewModel.user
{
    public sealed class UserCreationViewModel
    {
        private const char Dot = '.';
        private IUserCreationState _userCreationState;

        public UserCreationViewModel(IUserRepository userRepository, IUserCredentialsRepository userCredentialsRepository, IMessageDisplayer messageDisplayer)
        {
            // Starts with every field invalid, since nothing has been entered yet.
            _userCreationState = new AllInvalidState(new UserCreationStateContext(userRepository, userCredentialsRepository, messageDisplayer));
        }
        
        public void HandleUsernameChanged(string username)
        {
            // Any non-blank username counts as valid, and it is passed on untrimmed.
            _userCreationState = string.IsNullOrWhiteSpace(username)
                ? _userCreationState.InvalidUsernameProvided()
                : _userCreationState.ValidUsernameProvided(username);
        }

        public void HandleEmailChanged(string email)
        {
            // The email string handed to the state is the one received, not the trimmed copy used
            // for checking.
            _userCreationState = IsEmailValid(email)
                ? _userCreationState.ValidEmailProvided(email)
                : _userCreationState.InvalidEmailProvided();
        }

        public void HandlePasswordChanged(string password)
        {
            _userCreationState = string.IsNullOrWhiteSpace(password)
                ? _userCreationState.InvalidPasswordProvided()
                : _userCreationState.ValidPasswordProvided(password);
        }
        
        private static bool IsEmailValid(string email)
        {
            if (string.IsNullOrWhiteSpace(email))
            {
                return false;
            }

            string trimmedEmail = email.Trim();

            if (trimmedEmail.EndsWith(Dot))
            {
                return false;
            }

            try
            {
                var mailAddress = new MailAddress(email);
                return mailAddress.Address == trimmedEmail;
            }
            catch
            {
                // Any parse exception, such as for text without "@", counts as invalid.
                return false;
            }
        }

        public Task<bool> CreateUserAsync() => _userCreationState.CreateUserAsync();
    }
}
