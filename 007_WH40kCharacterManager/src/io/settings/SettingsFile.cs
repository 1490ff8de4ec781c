/*
 * Reads and writes the key=value lines of one text file. Every Get and Set rereads the whole file,
 * so nothing is cached and changes made through the other repositories that share the file are
 * seen at once.
 */
using System.IO;

namespace WH40kCharacterManager.io.settings;

/// <summary>A plain settings file of "key=value" lines, shared by the settings repositories.</summary>
public sealed class SettingsFile
{
    private readonly string _path;

    public SettingsFile(string path)
    {
        _path = path;
    }

    public static string DefaultPath => Path.Combine(
        Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "WH40kCharacterManager", "settings.txt");

    public string? Get(string key)
    {
        return Read().TryGetValue(key, out string? value) ? value : null;
    }

    public void Set(string key, string? value)
    {
        Dictionary<string, string> values = Read();
        if (value == null)
            values.Remove(key);
        else
            values[key] = value;

        // Creates the folder, such as the one under the application data folder for DefaultPath,
        // before the first write.
        Directory.CreateDirectory(Path.GetDirectoryName(Path.GetFullPath(_path))!);
        // The file is rebuilt from the parsed dictionary, so skipped lines are lost and spacing
        // around '=' is not kept.
        File.WriteAllLines(_path, values.Select(kv => $"{kv.Key}={kv.Value}"));
    }

    private Dictionary<string, string> Read()
    {
        var values = new Dictionary<string, string>();
        if (!File.Exists(_path))
            return values;

        foreach (string line in File.ReadAllLines(_path))
        {
            int separator = line.IndexOf('=');
            // Lines with no '=' or starting with '=' are skipped, and a later duplicate key wins.
            // Only the first '=' splits, so " a = b=c " gives key "a" and value "b=c".
            if (separator > 0)
                values[line.Substring(0, separator).Trim()] = line.Substring(separator + 1).Trim();
        }

        return values;
    }
}
