/*
 * Supplies details with no lines and no attachments, so disposing them deletes no files.
 */
namespace WH40kCharacterManager.error.character;

public sealed class EmptyCharacterDetailsForErrorGenerator : ICharacterDetailsForErrorGenerator
{
	public Task<CharacterDetailsForErrorMessage> GenerateCharacterDetailsIfPresentAsync() =>
		Task.FromResult(new CharacterDetailsForErrorMessage(Array.Empty<string>(), Array.Empty<string>()));
}
