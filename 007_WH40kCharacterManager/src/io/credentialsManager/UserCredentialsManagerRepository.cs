/*
 * Keeps a single username/password pair in the Windows Credential Manager under a fixed target
 * name. A read returns EmptyCredentials when nothing is stored or either field is blank. A save
 * rejects blank values and persists the entry for the local machine. A delete removes the entry
 * only when it is listed.
 */
using WH40kCharacterManager.data;
using Meziantou.Framework.Win32;

namespace WH40kCharacterManager.io.credentialsManager;

public sealed class UserCredentialsManagerRepository : IUserCredentialsRepository
{
    /// <summary>
    /// This resolves to "WH40kCharacterManager.Credentials", and all three operations read, write
    /// or delete this one target.
    /// </summary>
    private const string CredentialsResourseName = $"{nameof(WH40kCharacterManager)}.Credentials";

    public UserCredentials GetCredentials()
    {
        var credentials = CredentialManager.ReadCredential(CredentialsResourseName);

        if (!AreStotedCredentialsValid(credentials))
        {
            return UserCredentials.EmptyCredentials;
        }

        return new UserCredentials(credentials.UserName, credentials.Password);
    }

    private static bool AreStotedCredentialsValid(Credential? credentials)
    {
        return credentials is not null
               && !string.IsNullOrWhiteSpace(credentials.UserName)
               && !string.IsNullOrWhiteSpace(credentials.Password);
    }

    public void SaveCredentials(UserCredentials credentials)
    {
        // Blank or whitespace values throw ArgumentException before anything is written, so the
        // store never holds a pair that GetCredentials would treat as empty.
        ArgumentException.ThrowIfNullOrWhiteSpace(credentials.UserName, nameof(credentials.UserName));
        ArgumentException.ThrowIfNullOrWhiteSpace(credentials.Password, nameof(credentials.Password));

        CredentialManager.WriteCredential(CredentialsResourseName, credentials.UserName, credentials.Password,
            CredentialPersistence.LocalMachine);
    }

    public void DeleteExistingCredentialsIfAny()
    {
        // Deletion is attempted only when an entry with exactly this name appears in the
        // enumeration. When nothing is stored, nothing happens.
        if (CredentialManager
            .EnumerateCredentials()
            .Any(c => c.ApplicationName == CredentialsResourseName))
        {
            CredentialManager.DeleteCredential(CredentialsResourseName);
        }
    }
}
