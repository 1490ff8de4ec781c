// Stand-in for Meziantou.Framework.Win32.CredentialManager (Windows Credential Manager; its package is Win32/net10 only).
// Only the members the program calls. Credentials are kept in a file under the user's application data folder
// (Meziantou.CredentialManager/credentials.txt), one "application user password" line each, every field in Base64.
using System.IO;
using System.Text;

namespace Meziantou.Framework.Win32;

public enum CredentialPersistence
{
    LocalMachine = 2,
}

public sealed class Credential
{
    public Credential(string applicationName, string userName, string password)
    {
        ApplicationName = applicationName;
        UserName = userName;
        Password = password;
    }

    public string ApplicationName { get; }

    public string UserName { get; }

    public string Password { get; }
}

public static class CredentialManager
{
    private static string StorePath => Path.Combine(
        Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "Meziantou.CredentialManager", "credentials.txt");

    public static Credential? ReadCredential(string applicationName)
    {
        return EnumerateCredentials().FirstOrDefault(c => c.ApplicationName == applicationName);
    }

    /// <summary>
    /// The persistence argument is ignored in this stub, where every credential goes to the same
    /// file; the Windows Credential Manager stores each credential with the persistence it is
    /// given.
    /// </summary>
    public static void WriteCredential(string applicationName, string userName, string secret, CredentialPersistence persistence)
    {
        Save(EnumerateCredentials().Where(c => c.ApplicationName != applicationName)
            .Append(new Credential(applicationName, userName, secret)));
    }

    public static IReadOnlyList<Credential> EnumerateCredentials()
    {
        if (!File.Exists(StorePath))
            return [];

        return File.ReadAllLines(StorePath)
            .Select(line => line.Split(' '))
            .Where(fields => fields.Length == 3)
            .Select(fields => new Credential(Decode(fields[0]), Decode(fields[1]), Decode(fields[2])))
            .ToList();
    }

    public static void DeleteCredential(string applicationName)
    {
        if (ReadCredential(applicationName) is null)
            throw new InvalidOperationException($"No credential is stored for {applicationName}.");

        Save(EnumerateCredentials().Where(c => c.ApplicationName != applicationName));
    }

    private static void Save(IEnumerable<Credential> credentials)
    {
        Directory.CreateDirectory(Path.GetDirectoryName(StorePath)!);
        File.WriteAllLines(StorePath,
            credentials.Select(c => $"{Encode(c.ApplicationName)} {Encode(c.UserName)} {Encode(c.Password)}"));
    }

    private static string Encode(string text) => Convert.ToBase64String(Encoding.UTF8.GetBytes(text));

    private static string Decode(string text) => Encoding.UTF8.GetString(Convert.FromBase64String(text));
}
