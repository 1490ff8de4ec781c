// Stand-in for the character sync and update server: see SyncServer. Start it from its output folder:
//   mono CharacterSyncServer.exe [--prefix http://localhost:5080/] [--data sync-data] [--version 9.9.9.9] [--package update.zip]
namespace CharacterSyncServer;

public static class Program
{
    public static void Main(string[] args)
    {
        string Option(string name, string? fallback)
        {
            int index = Array.IndexOf(args, name);
            return index >= 0 && index + 1 < args.Length ? args[index + 1] : fallback!;
        }

        string prefix = Option("--prefix", "http://localhost:5080/");
        using var server = new SyncServer(prefix, Option("--data", "sync-data"), Option("--version", null),
            Option("--package", null));
        server.Start();
        Console.WriteLine($"Character sync server listening on {prefix}");
        Thread.Sleep(Timeout.Infinite);
    }
}
