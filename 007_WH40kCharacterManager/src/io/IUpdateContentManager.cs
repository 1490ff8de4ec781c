/*
 * Starts an update, extracts update content from a stream, and deletes that content.
 */
namespace WH40kCharacterManager.io;

public interface IUpdateContentManager
{
    void StartUpdate();

    void ExtractUpdateContent(Stream content);

    void DeleteUpdateContent();
}
