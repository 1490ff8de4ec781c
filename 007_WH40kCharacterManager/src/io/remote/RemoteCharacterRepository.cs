/*
 * Adds the user's authentication header to every remote character call, so callers of the external
 * store never handle credentials themselves. Each method builds a fresh header through
 * GetAuthenticationHeader and hands it to the client together with its own arguments.
 */
using System.Net.Http.Headers;
using System.Text;
using CharacterData.data.dto.character;
using CharacterManagementData.data.dto;
using WH40kCharacterManager.data;

namespace WH40kCharacterManager.io.remote;

/// <summary>The external character store: the sync server, reached with the stored user credentials.</summary>
public sealed class RemoteCharacterRepository : IExternalCharacterStoreRepository
{
    private readonly IRemoteCharacterClientWithAuthenticationHeader _client;
    private readonly IUserCredentialsReadOnlyRepository _credentialsRepository;

    public RemoteCharacterRepository(IRemoteCharacterClientWithAuthenticationHeader client,
        IUserCredentialsReadOnlyRepository credentialsRepository)
    {
        _client = client;
        _credentialsRepository = credentialsRepository;
    }

    public Task<IReadOnlyList<BasicCharacterData>> GetCharactersListFromExternalStoreAsync() =>
        _client.GetCharactersListFromExternalStoreAsync(GetAuthenticationHeader());

    public Task<SimpleCharacter> GetCharacterFromExternalStoreAsync(long characterId) =>
        _client.GetCharacterFromExternalStoreAsync(characterId, GetAuthenticationHeader());

    public Task<SimpleCharacter> CreateCharacterInExternalStoreAsync(SimpleCharacter characterToCreate) =>
        _client.CreateCharacterInExternalStoreAsync(characterToCreate, GetAuthenticationHeader());

    public Task<SimpleCharacter> UpdateCharacterInExternalStoreAsync(SimpleCharacter characterToUpdate) =>
        _client.UpdateCharacterInExternalStoreAsync(characterToUpdate, GetAuthenticationHeader());

    public Task DeleteCharacterInExternalStoreAsync(long id) =>
        _client.DeleteCharacterInExternalStoreAsync(id, GetAuthenticationHeader());

    private AuthenticationHeaderValue GetAuthenticationHeader()
    {
        // Credentials are read on every call, so changed credentials take effect with the next
        // request.
        UserCredentials credentials = _credentialsRepository.GetCredentials();
        // This is HTTP Basic authentication: the UTF-8 bytes of "user:password" in Base64. For
        // example, user "a" and password "b" give "YTpi".
        return new AuthenticationHeaderValue("Basic",
            Convert.ToBase64String(Encoding.UTF8.GetBytes($"{credentials.UserName}:{credentials.Password}")));
    }
}
