/*
 * Asks the user whether an unexpected exception should be reported. On yes, the exception and its
 * message go to the handler that sends reports, and its task is returned. On no, an already
 * completed task is returned and nothing else happens.
 */
using WH40kCharacterManager.logic;

namespace WH40kCharacterManager.error;

public sealed class UnexpectedExceptionHandler : IUnexpectedExceptionHandler
{
    private readonly IUserChoiceHandler _userChoiceHandler;
    private readonly IUnexpectedExceptionHandlerWithMessageSending _handlerWithMessageSending;

    public UnexpectedExceptionHandler(IUserChoiceHandler userChoiceHandler,
                                      IUnexpectedExceptionHandlerWithMessageSending handlerWithMessageSending)
    {
        _userChoiceHandler = userChoiceHandler;
        _handlerWithMessageSending = handlerWithMessageSending;
    }

    public Task HandleAsync(Exception e)
    {
        if (!_userChoiceHandler.AskYesNoQuestion(
                $"An unexpected error occured: {e.Message}{Environment.NewLine}Do you want to send an error report to the developer?",
                "Unexpected error"))
            return Task.CompletedTask;

        return _handlerWithMessageSending.HandleAsync(e, e.Message);
    }
}
