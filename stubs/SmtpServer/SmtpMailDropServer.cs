// Stand-in for the SMTP server error reports are sent through (the real mailbox can't be had here).
// Plain SMTP on a TCP port: EHLO/HELO, AUTH PLAIN and AUTH LOGIN (the password must be the one it was started with),
// MAIL FROM, RCPT TO, DATA, RSET, NOOP, QUIT. Each accepted message is written to the mail folder as a .eml file.
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;

namespace SmtpServer;

public sealed class SmtpMailDropServer : IDisposable
{
    private readonly TcpListener _listener;
    private readonly string _mailFolder;
    private readonly string _password;

    public SmtpMailDropServer(int port, string mailFolder, string password)
    {
        _listener = new TcpListener(IPAddress.Loopback, port);
        _mailFolder = mailFolder;
        _password = password;
    }

    public int Port => ((IPEndPoint)_listener.LocalEndpoint).Port;

    public void Start()
    {
        Directory.CreateDirectory(_mailFolder);
        _listener.Start();
        Task.Run(AcceptAsync);
    }

    public void Dispose() => _listener.Stop();

    private async Task AcceptAsync()
    {
        while (true)
        {
            TcpClient client;
            try
            {
                client = await _listener.AcceptTcpClientAsync();
            }
            catch (Exception)
            {
                return;
            }

            _ = Task.Run(() => ServeAsync(client));
        }
    }

    private async Task ServeAsync(TcpClient client)
    {
        using (client)
        using (NetworkStream stream = client.GetStream())
        using (var reader = new StreamReader(stream, new UTF8Encoding(false)))
        using (var writer = new StreamWriter(stream, new UTF8Encoding(false)) { NewLine = "\r\n", AutoFlush = true })
        {
            bool authenticated = false, hasSender = false, hasRecipient = false;
            await writer.WriteLineAsync("220 localhost SMTP stand-in ready");
            while (await reader.ReadLineAsync() is { } line)
            {
                string command = line.Split(' ')[0].ToUpperInvariant();
                string argument = line.Length > command.Length ? line.Substring(command.Length + 1) : string.Empty;
                switch (command)
                {
                    case "EHLO":
                        await writer.WriteLineAsync("250-localhost");
                        await writer.WriteLineAsync("250 AUTH PLAIN LOGIN");
                        break;
                    case "HELO":
                    case "NOOP":
                        await writer.WriteLineAsync("250 OK");
                        break;
                    case "AUTH":
                        authenticated = await AuthenticateAsync(argument, reader, writer);
                        await writer.WriteLineAsync(authenticated ? "235 Authentication succeeded" : "535 Authentication failed");
                        break;
                    case "MAIL" when !authenticated:
                        await writer.WriteLineAsync("530 Authentication required");
                        break;
                    case "MAIL":
                        hasSender = true;
                        await writer.WriteLineAsync("250 OK");
                        break;
                    case "RCPT" when hasSender:
                        hasRecipient = true;
                        await writer.WriteLineAsync("250 OK");
                        break;
                    case "DATA" when hasRecipient:
                        await writer.WriteLineAsync("354 End data with <CR><LF>.<CR><LF>");
                        await SaveMessageAsync(reader);
                        hasSender = hasRecipient = false;
                        await writer.WriteLineAsync("250 OK: message stored");
                        break;
                    case "RSET":
                        hasSender = hasRecipient = false;
                        await writer.WriteLineAsync("250 OK");
                        break;
                    case "QUIT":
                        await writer.WriteLineAsync("221 Bye");
                        return;
                    case "RCPT":
                    case "DATA":
                        await writer.WriteLineAsync("503 Bad sequence of commands");
                        break;
                    default:
                        await writer.WriteLineAsync("502 Command not implemented");
                        break;
                }
            }
        }
    }

    private async Task<bool> AuthenticateAsync(string argument, StreamReader reader, StreamWriter writer)
    {
        string[] parts = argument.Split(' ');
        switch (parts[0].ToUpperInvariant())
        {
            case "PLAIN":
                string response = parts.Length > 1 ? parts[1] : await PromptAsync("", reader, writer);
                string[] fields = Decode(response).Split('\0');
                // Only the password field of the decoded PLAIN response is compared, so the user
                // name in the middle field is ignored, whereas a real mail server checks both
                // against an account.
                return fields.Length == 3 && fields[2] == _password;
            case "LOGIN":
                // The user name sent after the first LOGIN prompt is read and thrown away
                // unchecked, unlike a real server.
                if (parts.Length == 1)
                    await PromptAsync("VXNlcm5hbWU6", reader, writer);
                return Decode(await PromptAsync("UGFzc3dvcmQ6", reader, writer)) == _password;
            default:
                return false;
        }
    }

    private static async Task<string> PromptAsync(string challenge, StreamReader reader, StreamWriter writer)
    {
        await writer.WriteLineAsync($"334 {challenge}");
        return await reader.ReadLineAsync() ?? string.Empty;
    }

    private static string Decode(string base64) => Encoding.UTF8.GetString(Convert.FromBase64String(base64));

    private async Task SaveMessageAsync(StreamReader reader)
    {
        var message = new StringBuilder();
        while (await reader.ReadLineAsync() is { } line && line != ".")
            message.Append(line.StartsWith("..") ? line.Substring(1) : line).Append("\r\n");

        string fileName = $"{DateTime.UtcNow:yyyyMMdd-HHmmss}-{Guid.NewGuid():N}.eml";
        // Accepted messages are only written to a file in the mail folder and are never relayed or
        // delivered to their recipients, as a real SMTP server would do.
        File.WriteAllText(Path.Combine(_mailFolder, fileName), message.ToString());
    }
}
