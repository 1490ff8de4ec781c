/*
 * This is the ready state of a two-state machine behind a creation stage's Next button: here, Next
 * stores the selected step's changes and advances the view model. HandleChoiceMayBeCompleted
 * returns the state to use from then on, so callers must replace their state with its result.
 * Divination stages use the same class through explicit interface members that forward to the
 * common ones.
 */
using CharacterData.data.enums;
using WH40kCharacterManager.gui.characterCreation.DH;
using WH40kCharacterManager.gui.characterCreation.common;
using WH40kCharacterManager.gui.characterCreation.state.divination;
using WH40kCharacterManager.viewModel.creation;

namespace WH40kCharacterManager.gui.characterCreation.state.common;

/// <summary>Everything the chosen step (or divination) asks for is given: going on stores the stage's output.</summary>
public sealed class CompleteCreationStageState : ICommonCreationStageGuiManagerState, IDivinationStageGuiManagerState
{
    private readonly MultipleStageViewModel _viewModel;
    private readonly CreationStage _stage;

    public CompleteCreationStageState(MultipleStageViewModel viewModel, CreationStage stage)
    {
        _viewModel = viewModel;
        _stage = stage;
    }

    public void HandleNextButtonClicked(CommonCreationStepGuiManager selectedManager)
    {
        // ApplyChanges runs before HandleNextCreationStage, so the stage's output is stored before
        // the view model moves on.
        _viewModel.SetOutputForChosenStageOptions(selectedManager.ApplyChanges(), _stage);
        _viewModel.HandleNextCreationStage();
    }

    /// <summary>
    /// An empty error list keeps this same instance. A single error, such as one missing skill
    /// choice, gives an incomplete state for the same view model and stage.
    /// </summary>
    public ICommonCreationStageGuiManagerState HandleChoiceMayBeCompleted(IReadOnlyCollection<string> choiceErrors) =>
        choiceErrors.Count == 0 ? this : new IncompleteCreationStageState(_viewModel, _stage);

    void IDivinationStageGuiManagerState.HandleNextButtonClicked(DivinationGuiManager selectedManager) =>
        HandleNextButtonClicked(selectedManager);

    /// <summary>
    /// The cast holds because both possible results, this class and IncompleteCreationStageState,
    /// implement the divination interface.
    /// </summary>
    IDivinationStageGuiManagerState IDivinationStageGuiManagerState.HandleChoiceMayBeCompleted(
        IReadOnlyCollection<string> choiceErrors) => (IDivinationStageGuiManagerState)HandleChoiceMayBeCompleted(choiceErrors);
}
