/*
 * Asks a yes or no question, or shows an OK/Cancel prompt for a message type filled with
 * placeholder values; each returns the answer as a bool.
 */
using WH40kCharacterManager.message;

namespace WH40kCharacterManager.logic;

public interface IUserChoiceHandler
{
    bool AskYesNoQuestion(string question, string title);
    
    bool ShowOkCancelPrompt(MessageType messageType, params string[] templatePlaceholderValues);
}
