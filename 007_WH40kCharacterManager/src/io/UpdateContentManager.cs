using System.Diagnostics;
using System.IO.Compression;
using System.Windows.Forms;

namespace WH40kCharacterManager.io;

/// <summary>Unpacks a downloaded update package into the update folder and hands it to AppUpdater, which copies it over
/// the program folder and restarts the program.</summary>
public sealed class UpdateContentManager : IUpdateContentManager
{
    public const string UpdateFolderName = "WH40k Character Manager";
    private const string AppUpdaterName = "AppUpdater.exe";

    public void StartUpdate() =>
        Process.Start(AppUpdaterName, $"\"{Path.GetFullPath(UpdateFolderName)}\" \"{Application.ExecutablePath}\"");

    public void ExtractUpdateContent(Stream content)
    {
        DeleteUpdateContent();
        using var archive = new ZipArchive(content);
        archive.ExtractToDirectory(UpdateFolderName);
    }

    public void DeleteUpdateContent()
    {
        if (Directory.Exists(UpdateFolderName))
            Directory.Delete(UpdateFolderName, true);
    }
}
