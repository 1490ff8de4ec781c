/*
 * This is the not-ready state for a creation stage: Next is ignored until a choice check reports
 * no errors. At that point a complete state for the same view model and stage is returned. The
 * view model and stage are kept only to build that state.
 */
using CharacterData.data.enums;
using WH40kCharacterManager.gui.characterCreation.DH;
using WH40kCharacterManager.gui.characterCreation.common;
using WH40kCharacterManager.gui.characterCreation.state.divination;
using WH40kCharacterManager.viewModel.creation;

namespace WH40kCharacterManager.gui.characterCreation.state.common;

/// <summary>The chosen step (or divination) still asks for something: going on does nothing.</summary>
public sealed class IncompleteCreationStageState : ICommonCreationStageGuiManagerState, IDivinationStageGuiManagerState
{
    private readonly MultipleStageViewModel _viewModel;
    private readonly CreationStage _stage;

    public IncompleteCreationStageState(MultipleStageViewModel viewModel, CreationStage stage)
    {
        _viewModel = viewModel;
        _stage = stage;
    }

    /// <summary>
    /// Clicking Next while choices are missing leaves the view model and the stage unchanged.
    /// </summary>
    public void HandleNextButtonClicked(CommonCreationStepGuiManager selectedManager)
    {
    }

    /// <summary>
    /// An empty error list switches to the complete state; any error, even one, keeps this
    /// instance.
    /// </summary>
    public ICommonCreationStageGuiManagerState HandleChoiceMayBeCompleted(IReadOnlyCollection<string> choiceErrors) =>
        choiceErrors.Count == 0 ? new CompleteCreationStageState(_viewModel, _stage) : this;

    void IDivinationStageGuiManagerState.HandleNextButtonClicked(DivinationGuiManager selectedManager) =>
        HandleNextButtonClicked(selectedManager);

    /// <summary>
    /// The cast holds since both possible results implement IDivinationStageGuiManagerState.
    /// </summary>
    IDivinationStageGuiManagerState IDivinationStageGuiManagerState.HandleChoiceMayBeCompleted(
        IReadOnlyCollection<string> choiceErrors) => (IDivinationStageGuiManagerState)HandleChoiceMayBeCompleted(choiceErrors);
}
