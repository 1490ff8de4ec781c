using System.Windows.Forms;
using CharacterManagementData.data.dto.choiceResult;
using CharacterManagementData.logic.common;
using WH40kCharacterManager.gui.talent;
using WH40kCharacterManager.logic.talent;

namespace WH40kCharacterManager.gui.modal;

public sealed class WindowsTalentChoiceHandler : ITalentChoiceHandler
{
    private readonly Func<Form, DialogResult> _showDialog;

    /// <param name="showDialog">shows the dialog modally and gives its result; <see cref="Form.ShowDialog()"/> unless given</param>
    public WindowsTalentChoiceHandler(Func<Form, DialogResult>? showDialog = null)
        => _showDialog = showDialog ?? (static dialog => dialog.ShowDialog());

    // The talents are being received: the window comes back until the choice is confirmed.
    public IEnumerable<TalentBaseData> GetChosenTalents(SpecialistElementsToReceiveManager<IOneOrMoreTalents> talentManager)
    {
        using TalentChoiceDialog dialog = new(talentManager);
        while (DialogResult.OK != _showDialog(dialog)) { }
        return dialog.ChosenTalents;
    }
}
