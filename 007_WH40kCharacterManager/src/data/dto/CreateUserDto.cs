namespace WH40kCharacterManager.data.dto;

/// <summary>The account the remote server is asked to create.</summary>
public sealed record CreateUserDto(string Name, string Email, string Password);
