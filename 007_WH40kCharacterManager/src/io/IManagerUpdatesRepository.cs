/*
 * Asynchronously gets the newest manager version as a string and the newest update package as a
 * stream.
 */
namespace WH40kCharacterManager.io;

public interface IManagerUpdatesRepository
{
    Task<string> GetNewestManagerVersionAsync();

    Task<Stream> GetNewestUpdatePackageAsync();
}
