/*
 * Moves the files of a downloaded directory tree into the matching folders under the directory of
 * the running assembly, replacing same-named files. OverrideDirectory takes a path relative to
 * both roots, creates the target folder if needed, moves that folder's files, then recurses into
 * each downloaded subfolder.
 */
namespace AppUpdater;

public sealed class DirectoryOverrider
{
    private readonly string _downloadedDirectory;
    /// <summary>
    /// Resolved once per process from the executing assembly's location; all targets are built
    /// under it.
    /// </summary>
    private static readonly string _executeDirectory = Path.GetDirectoryName(System.Reflection.Assembly.GetExecutingAssembly().Location)!;

    public DirectoryOverrider(string downloadedDirectory)
    {
        _downloadedDirectory = downloadedDirectory;
    }

    /// <summary>
    /// An empty string means the root of both trees; recursion then passes "lib", then "lib/x" and
    /// so on.
    /// </summary>
    public void OverrideDirectory(string currentSubdirectory)
    {
        var executeSubDirectoryInfo = new DirectoryInfo(Path.Combine(_executeDirectory, currentSubdirectory));
        if (!executeSubDirectoryInfo.Exists)
        {
            executeSubDirectoryInfo.Create();
        }

        var downloadedSubDirectoryInfo = new DirectoryInfo(Path.Combine(_downloadedDirectory, currentSubdirectory));
        OverrideFilesInDirectory(executeSubDirectoryInfo, downloadedSubDirectoryInfo);
        // Only files are moved, so the downloaded folders stay behind, empty apart from skipped
        // files.
        foreach (var directoryInfo in downloadedSubDirectoryInfo.EnumerateDirectories())
        {
            var newSubDirectory = Path.Combine(currentSubdirectory, directoryInfo.Name);
            OverrideDirectory(newSubDirectory);
        }

        return;

        static void OverrideFilesInDirectory(DirectoryInfo targetDirectoryInfo,
                                             DirectoryInfo sourceDirectoryInfo)
        {
            var files = sourceDirectoryInfo
                       .GetFiles("*.*", SearchOption.TopDirectoryOnly)
                       .Where(f => !f.Name.Contains(nameof(AppUpdater)))
                       .ToList();
            foreach (var fileInfo in files)
            {
                var targetFileName = Path.Combine(targetDirectoryInfo.FullName, fileInfo.Name);
                if (File.Exists(targetFileName))
                {
                    // MoveTo without an overwrite flag throws when the target exists, so the old
                    // file is removed first.
                    File.Delete(targetFileName);
                }
                fileInfo.MoveTo(targetFileName);
            }
        }
    }
}
