// Stand-in SMTP server for error reports: see SmtpMailDropServer. Start it from its output folder:
//   mono SmtpServer.exe [--port 2525] [--mail mail] --password <the SmtpPassword setting of the program>
namespace SmtpServer;

public static class Program
{
    public static void Main(string[] args)
    {
        string Option(string name, string fallback)
        {
            int index = Array.IndexOf(args, name);
            return index >= 0 && index + 1 < args.Length ? args[index + 1] : fallback;
        }

        using var server = new SmtpMailDropServer(int.Parse(Option("--port", "2525")), Option("--mail", "mail"),
            Option("--password", string.Empty));
        server.Start();
        Console.WriteLine($"SMTP stand-in listening on localhost:{server.Port}, writing messages to {Path.GetFullPath(Option("--mail", "mail"))}");
        Thread.Sleep(Timeout.Infinite);
    }
}
