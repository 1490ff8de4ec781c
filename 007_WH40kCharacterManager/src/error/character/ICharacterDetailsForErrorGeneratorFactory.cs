/*
 * Supplies a generator of character details for error messages.
 */
namespace WH40kCharacterManager.error.character;

public interface ICharacterDetailsForErrorGeneratorFactory
{
    ICharacterDetailsForErrorGenerator GetCharacterDetailsForErrorGenerator();
}
