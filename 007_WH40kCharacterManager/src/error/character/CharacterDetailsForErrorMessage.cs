/*
 * Carries extra message lines and attachment file names for an error report, and owns those files:
 * disposing deletes each one.
 */
namespace WH40kCharacterManager.error.character;

public sealed class CharacterDetailsForErrorMessage : IAdditionalErrorMessageResources, IDisposable
{
	 public CharacterDetailsForErrorMessage(IEnumerable<string> additionalMessageLines,
		 IReadOnlyCollection<string> attachmentFileNames)
	 {
		 AdditionalMessageLines = additionalMessageLines;
		 AttachmentFileNames = attachmentFileNames;
	 }

	 public IEnumerable<string> AdditionalMessageLines { get; }

	 public IReadOnlyCollection<string> AttachmentFileNames { get; }

	 ~CharacterDetailsForErrorMessage() =>
		 DisposeCore();

	 public void Dispose()
	 {
		 DisposeCore();
		 GC.SuppressFinalize(this);
	 }

	 /// <summary>
	 /// The _disposed flag makes repeated calls no-ops, and the finalizer calls this when Dispose
	 /// was never called.
	 /// </summary>
	 public void DisposeCore()
	 {
		 if (_disposed)
			return;

		 foreach (string fileName in AttachmentFileNames) File.Delete(fileName);

		 _disposed = true;
	}

	 private bool _disposed;
}
