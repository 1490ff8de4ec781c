namespace WH40kCharacterManager.update;

/// <summary>The version of this manager, compared with the newest one the update server names.</summary>
public static class Version
{
    public static int VersionComparison(string otherVersion)
        => System.Version.Parse(otherVersion).CompareTo(typeof(Version).Assembly.GetName().Version);
}
