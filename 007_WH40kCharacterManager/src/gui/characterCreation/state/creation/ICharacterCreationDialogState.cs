/*
 * States of the creation dialog. Next clicks and creation type resets return the state to use
 * next, while Back clicks and summary updates return nothing.
 */
namespace WH40kCharacterManager.gui.characterCreation.state.creation;

public interface ICharacterCreationDialogState
{
    void HandleBackButtonClicked();

    void UpdateSummaryPanelIfNecessary();
    
    ICharacterCreationDialogState HandleNextButtonClicked();
    
    ICharacterCreationDialogState HandleCreationTypeReset();
}
