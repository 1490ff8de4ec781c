/*
 * Downloads the newest manager version text and the update package from the configured server
 * address. Both go through GetAsync, which turns a failed send into
 * ExternalStoreConnectionProblemException and a failure status into HttpRequestException.
 */
using System.Net.Http;
using WH40kCharacterManager.io.settings;

namespace WH40kCharacterManager.io.remote;

/// <summary>The update server's newest manager version (api/manager/version) and its package (api/manager/package).</summary>
public sealed class RemoteManagerUpdatesRepository : IManagerUpdatesRepository
{
    private readonly HttpClient _httpClient;
    private readonly RemoteServerSettings _settings;

    public RemoteManagerUpdatesRepository(HttpClient httpClient, RemoteServerSettings settings)
    {
        _httpClient = httpClient;
        _settings = settings;
    }

    /// <summary>
    /// Trimmed so that surrounding whitespace or a trailing newline from the server does not become
    /// part of the version.
    /// </summary>
    public async Task<string> GetNewestManagerVersionAsync() =>
        (await (await GetAsync("api/manager/version")).ReadAsStringAsync()).Trim();

    public async Task<Stream> GetNewestUpdatePackageAsync() =>
        await (await GetAsync("api/manager/package")).ReadAsStreamAsync();

    private async Task<HttpContent> GetAsync(string path)
    {
        HttpResponseMessage response;
        try
        {
            response = await _httpClient.GetAsync(new Uri(_settings.SyncServerAddress, path));
        }
        catch (HttpRequestException e)
        {
            throw new ExternalStoreConnectionProblemException(e.Message, e);
        }

        // Returns the response content without disposing it, so the caller can still read it as
        // text or as a stream.
        return response.EnsureSuccessStatusCode().Content;
    }
}
