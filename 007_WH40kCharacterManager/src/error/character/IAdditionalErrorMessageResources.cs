/*
 * Extra text lines and attachment file names to add to an error report.
 */
namespace WH40kCharacterManager.error.character;

public interface IAdditionalErrorMessageResources
{
    IEnumerable<string> AdditionalMessageLines { get; }

    IReadOnlyCollection<string> AttachmentFileNames { get; }
}
