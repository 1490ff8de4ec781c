namespace WH40kCharacterManager.data;

/// <summary>The remote server account's user name and password, as kept in the credential store.</summary>
public sealed record UserCredentials(string UserName, string Password)
{
    public static UserCredentials EmptyCredentials { get; } = new(string.Empty, string.Empty);

    public bool AreEmpty() => string.IsNullOrWhiteSpace(UserName) || string.IsNullOrWhiteSpace(Password);
}
