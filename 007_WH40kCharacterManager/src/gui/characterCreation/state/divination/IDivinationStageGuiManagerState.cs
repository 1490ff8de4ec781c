/*
 * State of the divination stage. It handles a Next click against the selected DivinationGuiManager
 * and, given the current choice errors, returns the state to use next.
 */
using WH40kCharacterManager.gui.characterCreation.DH;

namespace WH40kCharacterManager.gui.characterCreation.state.divination;

public interface IDivinationStageGuiManagerState
{
    void HandleNextButtonClicked(DivinationGuiManager selectedManager);
    
    IDivinationStageGuiManagerState HandleChoiceMayBeCompleted(IReadOnlyCollection<string> choiceErrors);
}
