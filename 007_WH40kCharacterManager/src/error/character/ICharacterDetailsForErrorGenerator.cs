/*
 * Asynchronously produces character details for an error message, or null when none are present.
 */
namespace WH40kCharacterManager.error.character;

public interface ICharacterDetailsForErrorGenerator
{
    Task<CharacterDetailsForErrorMessage?> GenerateCharacterDetailsIfPresentAsync();
}
