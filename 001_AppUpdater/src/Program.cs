/*
 * Takes a download directory and an executable path, copies the download over the application
 * folder, deletes the download and launches the executable.
 */
using AppUpdater;

class Program
{
    static void Main(string[] args)
    {
        if (args.Length < 2)
        {
            return;
        }

        var downloadedDirectory = args[0];
        if (!Directory.Exists(downloadedDirectory))
        {
            return;
        }

        var directoryOverrider = new DirectoryOverrider(downloadedDirectory);
        directoryOverrider.OverrideDirectory(string.Empty);
        // Also removes any skipped "AppUpdater" files left in the download.
        Directory.Delete(downloadedDirectory, true);

        var executeFileName = args[1];
        if (File.Exists(executeFileName))
        {
            System.Diagnostics.Process.Start(executeFileName);
        }

        Environment.Exit(0);
    }
}
