namespace WH40kCharacterManager.io.settings;

/// <summary>
/// Where the remote servers are, from the settings file: the character sync and update server, and the SMTP server
/// (with the password of the error report mailbox) that error reports go to.
/// </summary>
public sealed class RemoteServerSettings
{
    public const string SyncServerAddressKey = "SyncServerAddress";
    public const string SmtpHostKey = "SmtpHost";
    public const string SmtpPortKey = "SmtpPort";
    public const string SmtpPasswordKey = "SmtpPassword";

    private readonly SettingsFile _settingsFile;

    public RemoteServerSettings(SettingsFile settingsFile)
    {
        _settingsFile = settingsFile;
    }

    public Uri SyncServerAddress => new(_settingsFile.Get(SyncServerAddressKey) ?? "http://localhost:5080/");

    public string SmtpHost => _settingsFile.Get(SmtpHostKey) ?? "localhost";

    public int SmtpPort => int.TryParse(_settingsFile.Get(SmtpPortKey), out int port) ? port : 2525;

    public string SmtpPassword => _settingsFile.Get(SmtpPasswordKey) ?? string.Empty;
}
