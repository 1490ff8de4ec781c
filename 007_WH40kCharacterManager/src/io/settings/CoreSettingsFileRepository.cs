/*
 * Stores the three core settings (rows per page, master mode and screen height) as text under
 * fixed keys of a shared SettingsFile, and tells subscribers which of them changed. Reading parses
 * each value on its own, so a missing or unparseable entry falls back to the matching field of
 * CoreSettings.Default without affecting the other two. Saving reads the old values first, writes
 * all three, and then raises one event for each value that differs.
 */
using WH40kCharacterManager.data;

namespace WH40kCharacterManager.io.settings;

public sealed class CoreSettingsFileRepository : ICoreSettingsRepository, ICoreSettingsChangePublisher
{
    private const string RowsPerPageKey = "RowsPerPage";
    private const string MasterModeKey = "MasterMode";
    private const string ScreenHeightKey = "ScreenHeight";

    private readonly SettingsFile _settingsFile;

    public event HandleRowsPerPageChange? RowsPerPageChanged;
    public event HandleScreenHeightSettingChange? ScreenHeightSettingChanged;
    public event HandleMasterModeChange? MasterModeChanged;

    public CoreSettingsFileRepository(SettingsFile settingsFile)
    {
        _settingsFile = settingsFile;
    }

    public CoreSettings GetCoreSettings()
    {
        CoreSettings defaults = CoreSettings.Default;
        return new CoreSettings(
            int.TryParse(_settingsFile.Get(RowsPerPageKey), out int rowsPerPage) ? rowsPerPage : defaults.RowsPerPage,
            bool.TryParse(_settingsFile.Get(MasterModeKey), out bool isMasterMode) ? isMasterMode : defaults.IsMasterMode,
            int.TryParse(_settingsFile.Get(ScreenHeightKey), out int screenHeight) ? screenHeight : defaults.ScreenHeight);
    }

    public void SaveCoreSettings(CoreSettings settings)
    {
        // This must be read before the writes below. Read afterwards, it would equal the new
        // settings and no event would fire.
        CoreSettings previous = GetCoreSettings();

        // Each Set rereads and rewrites the whole file, so a save writes the file three times.
        _settingsFile.Set(RowsPerPageKey, settings.RowsPerPage.ToString());
        _settingsFile.Set(MasterModeKey, settings.IsMasterMode.ToString());
        _settingsFile.Set(ScreenHeightKey, settings.ScreenHeight.ToString());

        // The events fire only after all three values are written, so a handler that reads the
        // settings sees the new ones.
        if (previous.RowsPerPage != settings.RowsPerPage)
            RowsPerPageChanged?.Invoke(settings.RowsPerPage);
        if (previous.ScreenHeight != settings.ScreenHeight)
            ScreenHeightSettingChanged?.Invoke(settings.ScreenHeight);
        if (previous.IsMasterMode != settings.IsMasterMode)
            MasterModeChanged?.Invoke(settings.IsMasterMode);
    }

    public bool GetIsMasterMode() => GetCoreSettings().IsMasterMode;
}
