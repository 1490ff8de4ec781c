/*
 * Contract with a single parameterless Handle method that returns nothing.
 */
namespace WH40kCharacterManager.logic.character.state.save;

public interface IPostCharacterSaveHandler
{
    void Handle();
}
