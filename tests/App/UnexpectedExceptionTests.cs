using WH40kCharacterManager.error;
using WH40kCharacterManager.error.character;
using WH40kCharacterManager.io;
using WH40kCharacterManager.logic;
using WH40kCharacterManager.message;
using Xunit;

namespace WH40kCharacterManager.Tests;

public sealed class UnexpectedExceptionTests
{
    [Theory]
    [InlineData(false, false, null)]
    [InlineData(true, false, MessageType.ERROR_MESSAGE_SENT_SUCCESSFULLY)]
    [InlineData(true, true, MessageType.ERROR_MESSAGE_SENDING_ERROR)]
    public async Task ErrorReportIsSentOnlyWhenTheUserAgreesAndTheOutcomeIsShown(bool userAgrees, bool sendingFails, MessageType? shown)
    {
        var sender = new Sender(sendingFails);
        var displayer = new Displayer();
        var handler = new UnexpectedExceptionHandler(new Choice(userAgrees),
            new UnexpectedExceptionHandlerWithMessageSending(new CharacterDetailsForErrorGeneratorFactory(), sender, displayer));

        await handler.HandleAsync(new InvalidOperationException("boom"));

        Assert.Equal(userAgrees ? "boom" : null, sender.Sent?.Exception.Message);
        Assert.Equal(shown, displayer.Shown);
    }

    private sealed class Choice(bool answer) : IUserChoiceHandler
    {
        public bool AskYesNoQuestion(string question, string title) => answer;
        public bool ShowOkCancelPrompt(MessageType messageType, params string[] templatePlaceholderValues) => answer;
    }

    private sealed class Sender(bool fails) : IErrorMessageSender
    {
        public ErrorMessageContent? Sent { get; private set; }

        public Task SendErrorMessageAsync(ErrorMessageContent messageContent)
        {
            Sent = messageContent;
            return fails ? Task.FromException(new IOException("no server")) : Task.CompletedTask;
        }
    }

    private sealed class Displayer : IMessageDisplayer
    {
        public MessageType? Shown { get; private set; }
        public void Display(MessageType messageType, params string[] templatePlaceholderValues) => Shown = messageType;
        public void Display(string message) { }
        public IDisposable DisplayWaitMessage() => new MemoryStream();
    }
}
