// Stand-in for the character sync server and the update server the program talks to (the real ones can't be had).
// Just the endpoints the program's HTTP repositories call, over HttpListener, kept in a JSON file in a data folder:
//   POST   api/users              {Name, Email, Password}: 201, or 409 when the name or e-mail is taken
//   GET    api/characters         the caller's characters as [{Id, Name, CreationType}]   (Basic authentication, else 401)
//   GET    api/characters/{id}    one character
//   POST   api/characters         store a new character; PUT api/characters/{id} replace one; DELETE api/characters/{id}
//   GET    api/manager/version    the newest manager version; GET api/manager/package: its update package (a file)
// A character's and each of its parts' server id is what the program calls ExternalId: the server gives one to every
// part without it and answers with the character as sent plus those ids; it keeps them with the sender's local Ids at 0.
using System.IO;
using System.Net;
using System.Text;
using System.Text.Json;
using System.Text.Json.Nodes;

namespace CharacterSyncServer;

public sealed class SyncServer : IDisposable
{
    private const string IdKey = "Id";
    private const string ExternalIdKey = "ExternalId";

    private readonly HttpListener _listener = new();
    private readonly string _storePath;
    private readonly string? _managerVersion;
    private readonly string? _updatePackagePath;
    private readonly JsonObject _store;
    private readonly object _lock = new();

    public SyncServer(string prefix, string dataFolder, string? managerVersion = null, string? updatePackagePath = null)
    {
        Directory.CreateDirectory(dataFolder);
        _storePath = Path.Combine(dataFolder, "store.json");
        _managerVersion = managerVersion;
        _updatePackagePath = updatePackagePath;
        _store = File.Exists(_storePath)
            ? JsonNode.Parse(File.ReadAllText(_storePath))!.AsObject()
            : new JsonObject { ["NextId"] = 1L, ["Users"] = new JsonArray(), ["Characters"] = new JsonArray() };
        _listener.Prefixes.Add(prefix);
    }

    public void Start()
    {
        _listener.Start();
        Task.Run(ServeAsync);
    }

    public void Dispose() => _listener.Close();

    private async Task ServeAsync()
    {
        while (_listener.IsListening)
        {
            HttpListenerContext context;
            try
            {
                context = await _listener.GetContextAsync();
            }
            catch (Exception) when (!_listener.IsListening)
            {
                return;
            }

            try
            {
                lock (_lock)
                    Handle(context.Request, context.Response);
            }
            catch (Exception e)
            {
                Console.Error.WriteLine(e);
                context.Response.StatusCode = 500;
            }
            finally
            {
                context.Response.Close();
            }
        }
    }

    private void Handle(HttpListenerRequest request, HttpListenerResponse response)
    {
        string[] path = request.Url.AbsolutePath.Trim('/').Split('/');
        string method = request.HttpMethod;

        if (path is ["api", "users"] && method == "POST")
            CreateUser(JsonNode.Parse(ReadBody(request))!.AsObject(), response);
        else if (path is ["api", "manager", "version"] && method == "GET" && _managerVersion is not null)
            Write(response, 200, Encoding.UTF8.GetBytes(_managerVersion), "text/plain");
        else if (path is ["api", "manager", "package"] && method == "GET" && File.Exists(_updatePackagePath))
            Write(response, 200, File.ReadAllBytes(_updatePackagePath!), "application/zip");
        else if (path is ["api", "characters", ..] && path.Length <= 3)
        {
            string? user = Authenticate(request);
            if (user is null)
                response.StatusCode = 401;
            else if (path.Length == 2)
                HandleCharacters(user, method, request, response);
            else if (long.TryParse(path[2], out long id))
                HandleCharacter(user, id, method, request, response);
            else
                response.StatusCode = 404;
        }
        else
            response.StatusCode = 404;
    }

    private void CreateUser(JsonObject user, HttpListenerResponse response)
    {
        string name = (string)user["Name"]!, email = (string)user["Email"]!;
        if (Users.Any(u => string.Equals((string)u!["Name"]!, name, StringComparison.OrdinalIgnoreCase)
                           || string.Equals((string)u!["Email"]!, email, StringComparison.OrdinalIgnoreCase)))
        {
            response.StatusCode = 409;
            return;
        }

        Users.Add(new JsonObject { ["Name"] = name, ["Email"] = email, ["Password"] = (string)user["Password"]! });
        Save();
        response.StatusCode = 201;
    }

    private string? Authenticate(HttpListenerRequest request)
    {
        string? header = request.Headers["Authorization"];
        if (header is null || !header.StartsWith("Basic "))
            return null;

        string[] credentials = Encoding.UTF8.GetString(Convert.FromBase64String(header.Substring(6))).Split([':'], 2);
        return credentials.Length == 2 && Users.Any(u => (string)u!["Name"]! == credentials[0] && (string)u["Password"]! == credentials[1])
            ? credentials[0]
            : null;
    }

    private void HandleCharacters(string user, string method, HttpListenerRequest request, HttpListenerResponse response)
    {
        if (method == "GET")
        {
            WriteJson(response, 200, new JsonArray(OwnedBy(user).Select(c => (JsonNode)new JsonObject
            {
                [IdKey] = (long)c[ExternalIdKey]!, ["Name"] = c["Name"]?.DeepClone(), ["CreationType"] = c["CreationType"]?.DeepClone(),
            }).ToArray()));
        }
        else if (method == "POST")
        {
            JsonObject character = JsonNode.Parse(ReadBody(request))!.AsObject();
            character[ExternalIdKey] = null;
            Store(user, character);
            WriteJson(response, 201, character);
        }
        else
            response.StatusCode = 405;
    }

    private void HandleCharacter(string user, long id, string method, HttpListenerRequest request, HttpListenerResponse response)
    {
        JsonObject? stored = OwnedBy(user).SingleOrDefault(c => (long)c[ExternalIdKey]! == id);
        if (stored is null)
        {
            response.StatusCode = 404;
            return;
        }

        switch (method)
        {
            case "GET":
                WriteJson(response, 200, stored);
                break;
            case "PUT":
                JsonObject character = JsonNode.Parse(ReadBody(request))!.AsObject();
                character[ExternalIdKey] = id;
                Characters.Remove(stored.Parent);
                Store(user, character);
                WriteJson(response, 200, character);
                break;
            case "DELETE":
                Characters.Remove(stored.Parent);
                Save();
                response.StatusCode = 204;
                break;
            default:
                response.StatusCode = 405;
                break;
        }
    }

    private void Store(string user, JsonObject character)
    {
        GiveServerIds(character);
        JsonObject stored = character.DeepClone().AsObject();
        ClearLocalIds(stored);
        Characters.Add(new JsonObject { ["Owner"] = user, ["Character"] = stored });
        Save();
    }

    private void GiveServerIds(JsonNode? node)
    {
        if (node is JsonObject part)
        {
            if (part.ContainsKey(IdKey) && part.ContainsKey(ExternalIdKey) && (part[ExternalIdKey] is null || (long)part[ExternalIdKey]! == 0))
            {
                long nextId = (long)_store["NextId"]!;
                part[ExternalIdKey] = nextId;
                _store["NextId"] = nextId + 1;
            }

            foreach (KeyValuePair<string, JsonNode?> property in part.ToList())
                GiveServerIds(property.Value);
        }
        else if (node is JsonArray array)
        {
            foreach (JsonNode? item in array)
                GiveServerIds(item);
        }
    }

    private static void ClearLocalIds(JsonNode? node)
    {
        if (node is JsonObject part)
        {
            if (part.ContainsKey(IdKey) && part.ContainsKey(ExternalIdKey))
                part[IdKey] = 0;

            foreach (KeyValuePair<string, JsonNode?> property in part.ToList())
                ClearLocalIds(property.Value);
        }
        else if (node is JsonArray array)
        {
            foreach (JsonNode? item in array)
                ClearLocalIds(item);
        }
    }

    private JsonArray Users => _store["Users"]!.AsArray();

    private JsonArray Characters => _store["Characters"]!.AsArray();

    private IEnumerable<JsonObject> OwnedBy(string user) =>
        Characters.Where(c => (string)c!["Owner"]! == user).Select(c => c!["Character"]!.AsObject()).ToList();

    private void Save() => File.WriteAllText(_storePath, _store.ToJsonString());

    private static string ReadBody(HttpListenerRequest request)
    {
        using var reader = new StreamReader(request.InputStream, Encoding.UTF8);
        return reader.ReadToEnd();
    }

    private static void WriteJson(HttpListenerResponse response, int status, JsonNode body) =>
        Write(response, status, Encoding.UTF8.GetBytes(body.ToJsonString()), "application/json");

    private static void Write(HttpListenerResponse response, int status, byte[] body, string contentType)
    {
        response.StatusCode = status;
        response.ContentType = contentType;
        response.ContentLength64 = body.Length;
        response.OutputStream.Write(body, 0, body.Length);
    }
}
