/*
 * Exposes the name of the character section the user is working on, which may be null.
 */
namespace WH40kCharacterManager.error.character;

public interface IUserActivityForErrorProvider
{
    string? SelectedCharacterSection { get; }
}
