using System.Windows.Forms;
using CharacterData.data.enums;
using WH40kCharacterManager.gui.elite;

namespace WH40kCharacterManager.gui.modal;

public sealed class WindowsEliteAdvanceChoiceHandler : IEliteAdvanceChoiceHandler
{
    private readonly Func<Form, DialogResult> _showDialog;

    /// <param name="showDialog">shows the dialog modally and gives its result; <see cref="Form.ShowDialog()"/> unless given</param>
    public WindowsEliteAdvanceChoiceHandler(Func<Form, DialogResult>? showDialog = null)
        => _showDialog = showDialog ?? (static dialog => dialog.ShowDialog());

    // The advance is being taken: the window comes back until a choice is confirmed.
    public EliteAdvanceType GetChosenEliteAdvanceType(IReadOnlyList<EliteAdvanceType> eliteAdvanceTypesToChooseFrom)
    {
        using EliteAdvanceChoiceDialog dialog = new(eliteAdvanceTypesToChooseFrom);
        while (DialogResult.OK != _showDialog(dialog)) { }
        return dialog.ChosenEliteAdvanceType;
    }
}
