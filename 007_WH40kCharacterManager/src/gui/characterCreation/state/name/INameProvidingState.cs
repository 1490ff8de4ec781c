/*
 * Name entry states: a valid, empty or already existing name each return the next state, while
 * user approval returns nothing.
 */
namespace WH40kCharacterManager.gui.characterCreation.state.name;

public interface INameProvidingState
{
    INameProvidingState HandleValidName(string name);
    INameProvidingState HandleEmptyName();
    INameProvidingState HandleAlreadyExistingName();
    void HandleUserApprovedName();
}
