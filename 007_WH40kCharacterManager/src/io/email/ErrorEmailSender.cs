/*
 * Sends an error report by SMTP. SendErrorMessageAsync connects, logs in with the fixed sender
 * account, builds the message, sends it and disconnects. The message goes from and to the same
 * mailbox. Its text lists the character's extra lines followed by the exception. Any listed files
 * are attached.
 */
using System.Threading.Tasks;
using MailKit.Net.Smtp;
using MimeKit;
using WH40kCharacterManager.error;
using WH40kCharacterManager.error.character;
using WH40kCharacterManager.io.settings;

namespace WH40kCharacterManager.io.email;

public sealed class ErrorEmailSender: IErrorMessageSender {
    private const string SenderName = "WH40k Character Manager";
    /// <summary>
    /// Used as the SMTP login name and as the Sender, From and To address of every report.
    /// </summary>
    private const string EmailAddress = "error-reports@mailer.example";
    /// <summary>
    /// Supplies the SMTP host, port and password.
    /// </summary>
    private readonly RemoteServerSettings _settings;

    public ErrorEmailSender(RemoteServerSettings settings) => _settings = settings;
    
    public async Task SendErrorMessageAsync(ErrorMessageContent messageContent) {
        // The using declaration disposes the client when the method exits, even if a step below
        // throws.
        using var emailClient = new SmtpClient();
        await emailClient.ConnectAsync(host: _settings.SmtpHost, port: _settings.SmtpPort, useSsl: false);
        await emailClient.AuthenticateAsync(userName: EmailAddress, password: _settings.SmtpPassword);
        // The message is built only after login, so the attachment files are read while the
        // connection is open.
        MimeMessage emailMessage = await PrepareErrorMessageAsync(messageContent);
        await emailClient.SendAsync(emailMessage);
        // quit: true sends QUIT to the server before closing the connection.
        await emailClient.DisconnectAsync(quit: true);
        emailMessage.Dispose();
    }

    private static async Task<MimeMessage> PrepareErrorMessageAsync(ErrorMessageContent messageContent) {
        var senderAndReceiver = new MailboxAddress(name: SenderName, address: EmailAddress);
        var emailToSend = new MimeMessage() {
            Sender = senderAndReceiver,
            Subject = messageContent.MessageTitle,
        };
        emailToSend.From.Add(senderAndReceiver);
        emailToSend.To.Add(senderAndReceiver);

        var messageBodyBuilder = new BodyBuilder();
        // Each path is read from disk, and its MIME type is chosen from the file extension; for
        // example, a ".txt" path becomes text/plain. An empty list gives a text-only body.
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
        // Append(object) uses the exception's ToString, so the body gets its type, message and
        // stack trace. For example, lines ["Name: X"] give "Name: X", then "Exception:", then the
        // exception text.
        messageContentBuilder.Append(value: e);
        return messageContentBuilder.ToString();
    }
}
