/*
 * State of a common creation stage. A Next click is handled against the selected step manager.
 * Handing in the current choice errors returns the state to use afterwards.
 */
using WH40kCharacterManager.gui.characterCreation.common;

namespace WH40kCharacterManager.gui.characterCreation.state.common;

public interface ICommonCreationStageGuiManagerState
{
    void HandleNextButtonClicked(CommonCreationStepGuiManager selectedManager);

    ICommonCreationStageGuiManagerState HandleChoiceMayBeCompleted(IReadOnlyCollection<string> choiceErrors);
}
