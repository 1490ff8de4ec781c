using CharacterData.data.enums;
using CharacterManagementData.logic.creation.step;
using WH40kCharacterManager.gui.characterCreation.common;
using WH40kCharacterManager.logic.divination;

namespace WH40kCharacterManager.gui.characterCreation.DH;

/// <summary>
/// One divination offered at the divinations stage (Dark Heresy 2): its text and the choices it asks for; each
/// change of the choice is told to the stage's choice context.
/// </summary>
public class DivinationGuiManager : CommonCreationStepGuiManager
{
    private Control? _divinationControl;

    public DivinationGuiManager(CommonCreationStepChoicesSet divination, DivinationChoiceContext divinationChoiceContext)
        : base(divination, CreationStage.Divinations, divinationChoiceContext.CharacterGenerator)
    {
        ChoiceMayBeCompleted += (_, _) => divinationChoiceContext.HandleChoiceMayBeCompleted(ChoiceErrors.ToList());
    }

    protected CommonCreationStepChoicesSet Divination => Step;

    public override Control Control => _divinationControl ??= GetNewDivinationControl();

    protected virtual Control GetNewDivinationControl() => base.Control;
}
