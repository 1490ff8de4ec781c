/*
 * Maps creating, reading, listing, updating and deleting characters onto HTTP calls to the sync
 * server. Each call goes through SendAsync with the caller's authentication header. SendAsync
 * builds the URI from the configured server address and sends any body as UTF-8 JSON. It throws
 * ExternalStoreConnectionProblemException when the request cannot be sent,
 * UnauthorizedCharacterAccessException on 401 or 403, and HttpRequestException on any other
 * failure status. Successful responses are deserialized into the requested type, except for
 * deletes, whose content is not read.
 */
using System.Net;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Text;
using System.Text.Json;
using CharacterData.data.dto.character;
using CharacterManagementData.data.dto;
using WH40kCharacterManager.io.settings;

namespace WH40kCharacterManager.io.remote;

/// <summary>The character sync server's character endpoints (api/characters), over HTTP with JSON bodies.</summary>
public sealed class RemoteCharacterClient : IRemoteCharacterClientWithAuthenticationHeader
{
    private const string CharactersPath = "api/characters";

    private readonly HttpClient _httpClient;
    private readonly RemoteServerSettings _settings;

    public RemoteCharacterClient(HttpClient httpClient, RemoteServerSettings settings)
    {
        _httpClient = httpClient;
        _settings = settings;
    }

    public Task<SimpleCharacter> CreateCharacterInExternalStoreAsync(SimpleCharacter characterToCreate,
        AuthenticationHeaderValue authenticationHeader) =>
        SendAsync<SimpleCharacter>(HttpMethod.Post, CharactersPath, authenticationHeader, characterToCreate);

    /// <summary>
    /// A delete never reads the response content, so the object type argument only satisfies
    /// SendAsync's signature.
    /// </summary>
    public Task DeleteCharacterInExternalStoreAsync(long id, AuthenticationHeaderValue authenticationHeader) =>
        SendAsync<object>(HttpMethod.Delete, $"{CharactersPath}/{id}", authenticationHeader);

    public Task<SimpleCharacter> GetCharacterFromExternalStoreAsync(long characterId,
        AuthenticationHeaderValue authenticationHeader) =>
        SendAsync<SimpleCharacter>(HttpMethod.Get, $"{CharactersPath}/{characterId}", authenticationHeader);

    /// <summary>
    /// Awaited here because a Task of List cannot be returned directly as a Task of IReadOnlyList.
    /// </summary>
    public async Task<IReadOnlyList<BasicCharacterData>> GetCharactersListFromExternalStoreAsync(
        AuthenticationHeaderValue authenticationHeader) =>
        await SendAsync<List<BasicCharacterData>>(HttpMethod.Get, CharactersPath, authenticationHeader);

    /// <summary>
    /// The target URI takes its id from the character's ExternalId, and the body carries the whole
    /// character.
    /// </summary>
    public Task<SimpleCharacter> UpdateCharacterInExternalStoreAsync(SimpleCharacter characterToUpdate,
        AuthenticationHeaderValue authenticationHeader) =>
        SendAsync<SimpleCharacter>(HttpMethod.Put, $"{CharactersPath}/{characterToUpdate.ExternalId}",
            authenticationHeader, characterToUpdate);

    private async Task<T> SendAsync<T>(HttpMethod method, string path, AuthenticationHeaderValue authenticationHeader,
        object? body = null)
    {
        // The request is disposed when SendAsync finishes, after the response has been handled.
        using var request = new HttpRequestMessage(method, new Uri(_settings.SyncServerAddress, path));
        request.Headers.Authorization = authenticationHeader;
        if (body is not null)
            request.Content = new StringContent(JsonSerializer.Serialize(body), Encoding.UTF8, "application/json");

        HttpResponseMessage response;
        try
        {
            response = await _httpClient.SendAsync(request);
        }
        catch (HttpRequestException e)
        {
            throw new ExternalStoreConnectionProblemException(e.Message, e);
        }

        using (response)
        {
            // This check comes before EnsureSuccessStatusCode, so refused credentials get their
            // own exception instead of the general HttpRequestException.
            if (response.StatusCode is HttpStatusCode.Unauthorized or HttpStatusCode.Forbidden)
                throw new UnauthorizedCharacterAccessException($"The server refused access to {path}.");

            response.EnsureSuccessStatusCode();
            // System.Text.Json deserializes with its default options here, so JSON property names
            // must match the C# property names, case included.
            return method == HttpMethod.Delete
                ? default!
                : JsonSerializer.Deserialize<T>(await response.Content.ReadAsStringAsync())!;
        }
    }
}
