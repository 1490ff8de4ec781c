using System.Threading.Tasks;
using MailKit.Net.Smtp;
using MimeKit;
using WH40kCharacterManager.error;
using WH40kCharacterManager.error.character;

namespace WH40kCharacterManager.io.email;

public sealed class ErrorEmailSender: IErrorMessageSender {
    private const string SenderName = "WH40k Character Manager";
    private const string EmailAddress = "error-reports@mailer.example";
    
    public async Task SendErrorMessageAsync(ErrorMessageContent messageContent) {
        using var emailClient = new SmtpClient();
        await emailClient.ConnectAsync(host: "smtp.gmail.com", port: 587, useSsl: false);
        await emailClient.AuthenticateAsync(userName: EmailAddress, password: zip.ZipExtensions.GetZip2());
        MimeMessage emailMessage = await PrepareErrorMessageAsync(messageContent);
        await emailClient.SendAsync(emailMessage);
        await emailClient.DisconnectAsync(quit: true);
        emailMessage.Dispose();
    }

    private static async Task<MimeMessage> PrepareErrorMessageAsync(ErrorMessageContent messageContent) {
        var senderAndReceiver = new MailboxAddress(name: SenderName, address: EmailAddress);
        var emailToSend = new MimeMessage() {
            Sender = senderAndReceiver,
            Subject = messageContent.MessageTitle,
        };
        emailToSend.From.Add(item: senderAndReceiver);
        emailToSend.To.Add(item: senderAndReceiver);

        var messageBodyBuilder = new BodyBuilder();
        foreach(string attachmentPath in messageContent.CharacterDetailsForMessage.AttachmentFileNames) {
            await messageBodyBuilder.Attachments.AddAsync(fileName: attachmentPath,
                contentType: ContentType.Parse(text: MimeTypes.GetMimeType(fileName: attachmentPath)));
        }
        messageBodyBuilder.TextBody = GetMessageContent(e: messageContent.Exception, characterDetailsForMessage: messageContent.CharacterDetailsForMessage);
        emailToSend.Body = messageBodyBuilder.ToMessageBody();

        return emailToSend;
    }

    private static string GetMessageContent(System.Exception e, CharacterDetailsForErrorMessage characterDetailsForMessage) {
        var messageContentBuilder = new System.Text.StringBuilder();
        foreach(string line in characterDetailsForMessage.AdditionalMessageLines) {
            messageContentBuilder.AppendLine(value: line);
        }
        messageContentBuilder.AppendLine(value: "Exception:");
        messageContentBuilder.Append(value: e);
        return messageContentBuilder.ToString();
    }
}
