/*
 * Contract with one parameterless method that displays character setup information.
 */
namespace WH40kCharacterManager.logic.character.setup;

public interface ICharacterSetupInfoDisplayer
{
    void DisplayCharacterSetupInfo();
}
