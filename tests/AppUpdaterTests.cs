/*
 * Runs the built updater as a child process against a temporary install folder that holds a copy
 * of the updater. It checks that the downloaded files, subfolders included, replace the installed
 * ones, that AppUpdater.config is not copied over, and that the downloaded folder is removed. The
 * updater must exit with code 0 within 60 seconds.
 */
using System.Diagnostics;
using Xunit;

namespace WH40kCharacterManager.Tests;

public sealed class AppUpdaterTests
{
    [Fact]
    public void DownloadedFolderReplacesInstallFolderButLeavesUpdaterFiles()
    {
        var root = Path.Combine(Path.GetTempPath(), "updater-" + Guid.NewGuid().ToString("N"));
        var install = Directory.CreateDirectory(Path.Combine(root, "install")).FullName;
        // Creates downloaded/sub and keeps the parent, so the update contains a subfolder.
        var downloaded = Directory.CreateDirectory(Path.Combine(root, "downloaded", "sub")).Parent!.FullName;
        try
        {
            var updater = Path.Combine(install, "AppUpdater.exe");
            // The copied updater works on its own folder, which makes install the folder being
            // updated.
            File.Copy(typeof(AppUpdater.DirectoryOverrider).Assembly.Location, updater);
            File.WriteAllText(Path.Combine(install, "program.txt"), "old");
            File.WriteAllText(Path.Combine(downloaded, "program.txt"), "new");
            File.WriteAllText(Path.Combine(downloaded, "sub", "data.txt"), "data");
            File.WriteAllText(Path.Combine(downloaded, "AppUpdater.config"), "skip");

            // On Mono, the executable runs through mono, with its path passed as the first
            // argument.
            var onMono = Type.GetType("Mono.Runtime") != null;
            var start = new ProcessStartInfo(onMono ? "mono" : updater,
                                             $"{(onMono ? $"\"{updater}\" " : "")}\"{downloaded}\" \"{Path.Combine(root, "none.exe")}\"")
            {
                UseShellExecute = false
            };
            using (var process = Process.Start(start)!)
            {
                Assert.True(process.WaitForExit(60000));
                Assert.Equal(0, process.ExitCode);
            }

            Assert.Equal("new", File.ReadAllText(Path.Combine(install, "program.txt")));
            Assert.Equal("data", File.ReadAllText(Path.Combine(install, "sub", "data.txt")));
            Assert.False(File.Exists(Path.Combine(install, "AppUpdater.config")));
            Assert.False(Directory.Exists(downloaded));
        }
        finally
        {
            Directory.Delete(root, true);
        }
    }
}
