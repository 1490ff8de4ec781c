/*
 * Raises an event when the rows per page, the screen height setting or master mode changes, each
 * carrying the new value.
 */
namespace WH40kCharacterManager.io;

public interface ICoreSettingsChangePublisher
{
    #region events

    event HandleRowsPerPageChange RowsPerPageChanged;

    event HandleScreenHeightSettingChange ScreenHeightSettingChanged;
    
    event HandleMasterModeChange MasterModeChanged;

    #endregion events
}
