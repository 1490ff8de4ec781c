/*
 * Reports an unexpected exception by gathering character details from whichever generator the
 * factory has active, sending them with the exception and title, then telling the user whether
 * sending worked.
 */
using WH40kCharacterManager.error.character;
using WH40kCharacterManager.io;
using WH40kCharacterManager.message;

namespace WH40kCharacterManager.error;

public sealed class UnexpectedExceptionHandlerWithMessageSending : IUnexpectedExceptionHandlerWithMessageSending
{
	 public UnexpectedExceptionHandlerWithMessageSending(
		  ICharacterDetailsForErrorGeneratorFactory characterDetailsForErrorGeneratorFactory,
		  IErrorMessageSender errorMessageSender,
		  IMessageDisplayer messageDisplayer)
	 {
		 _characterDetailsForErrorGeneratorFactory = characterDetailsForErrorGeneratorFactory;
		 _errorMessageSender = errorMessageSender;
		 _messageDisplayer = messageDisplayer;
	 }

	 public async Task HandleAsync(Exception e, string? messageTitle)
	 {
		 // Any exception from generating details, sending or disposing lands in the catch, so the
		 // user sees the sending-error message instead of a second failure.
		 try
		 {
			 CharacterDetailsForErrorMessage characterDetailsForMessage = await _characterDetailsForErrorGeneratorFactory
				.GetCharacterDetailsForErrorGenerator().GenerateCharacterDetailsIfPresentAsync();

			 await _errorMessageSender.SendErrorMessageAsync(new ErrorMessageContent(e, messageTitle,
				characterDetailsForMessage));

			 // Disposing after the send deletes the attachment files the details referenced.
			 characterDetailsForMessage.Dispose();

			 _messageDisplayer.Display(MessageType.ERROR_MESSAGE_SENT_SUCCESSFULLY);
		 }
		 catch (Exception)
		 {
			 _messageDisplayer.Display(MessageType.ERROR_MESSAGE_SENDING_ERROR);
		 }
	 }

	 private readonly ICharacterDetailsForErrorGeneratorFactory _characterDetailsForErrorGeneratorFactory;
	 private readonly IErrorMessageSender _errorMessageSender;
	 private readonly IMessageDisplayer _messageDisplayer;
}
