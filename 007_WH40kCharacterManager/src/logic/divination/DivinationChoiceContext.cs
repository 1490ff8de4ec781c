using WH40kCharacterManager.gui.characterCreation.DH;
using WH40kCharacterManager.gui.characterCreation.state.divination;
using WH40kCharacterManager.logic.creation;

namespace WH40kCharacterManager.logic.divination;

/// <summary>The choice of a divination: whether the chosen one asks for nothing more, and going on with it (its random
/// malignancy rolled by the creation's character generator).</summary>
public sealed class DivinationChoiceContext
{
    private IDivinationStageGuiManagerState _state;

    public DivinationChoiceContext(IDivinationStageGuiManagerState initialState, CharacterGenerator characterGenerator)
    {
        _state = initialState;
        CharacterGenerator = characterGenerator;
    }

    public CharacterGenerator CharacterGenerator { get; }

    public void HandleChoiceMayBeCompleted(IReadOnlyCollection<string> choiceErrors) =>
        _state = _state.HandleChoiceMayBeCompleted(choiceErrors);

    public void HandleNextButtonClicked(DivinationGuiManager selectedManager) => _state.HandleNextButtonClicked(selectedManager);
}
