/*
 * Contract with a single parameterless call that generates the initial content.
 */
namespace WH40kCharacterManager.gui.main;

public interface IInitialContentGenerator
{
    void Generate();
}
