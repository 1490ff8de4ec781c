/*
 * Reports whether master mode is on.
 */
namespace WH40kCharacterManager.io;

public interface IMasterModeInfoProvider
{
    bool GetIsMasterMode();
}
