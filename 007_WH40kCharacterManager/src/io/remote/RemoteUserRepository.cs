using System.Net;
using System.Net.Http;
using System.Text;
using System.Text.Json;
using WH40kCharacterManager.data.dto;
using WH40kCharacterManager.io.settings;

namespace WH40kCharacterManager.io.remote;

/// <summary>Creates accounts on the character sync server (api/users).</summary>
public sealed class RemoteUserRepository : IUserRepository
{
    private readonly HttpClient _httpClient;
    private readonly RemoteServerSettings _settings;

    public RemoteUserRepository(HttpClient httpClient, RemoteServerSettings settings)
    {
        _httpClient = httpClient;
        _settings = settings;
    }

    /// <returns>true when created, false when the server refuses the name or e-mail, null when it can't be asked.</returns>
    public async Task<bool?> CreateUserAsync(CreateUserDto userToCreate)
    {
        try
        {
            using HttpResponseMessage response = await _httpClient.PostAsync(
                new Uri(_settings.SyncServerAddress, "api/users"),
                new StringContent(JsonSerializer.Serialize(userToCreate), Encoding.UTF8, "application/json"));
            if (response.IsSuccessStatusCode)
                return true;
            return response.StatusCode == HttpStatusCode.Conflict ? false : null;
        }
        catch (HttpRequestException)
        {
            return null;
        }
    }
}
