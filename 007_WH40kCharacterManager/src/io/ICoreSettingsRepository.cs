/*
 * Reads and saves core settings and, as a master mode provider, also reports master mode.
 */
using WH40kCharacterManager.data;

namespace WH40kCharacterManager.io;

public interface ICoreSettingsRepository : IMasterModeInfoProvider
{
    CoreSettings GetCoreSettings();

    void SaveCoreSettings(CoreSettings settings);
}
