/*
 * Step search state: it searches by the selected creation type index and returns a new state as
 * the count of checked aptitudes changes.
 */
namespace WH40kCharacterManager.gui.characterCreation.state.helper;

public interface IStepSearchState
{
    void HandleSearchRequest(int selectedCreationTypeIndex);
    
    IStepSearchState HandleAptitudeSelectionChanged(int checkedAptitudesCount);
}
