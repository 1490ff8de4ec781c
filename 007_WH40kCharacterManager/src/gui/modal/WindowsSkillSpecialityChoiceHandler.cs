using System.Windows.Forms;
using WH40kCharacterManager.gui.skill;
using WH40kCharacterManager.logic.skill;

namespace WH40kCharacterManager.gui.modal;

public sealed class WindowsSkillSpecialityChoiceHandler : ISkillSpecialityChoiceHandler
{
    private readonly Func<Form, DialogResult> _showDialog;

    /// <param name="showDialog">shows the dialog modally and gives its result; <see cref="Form.ShowDialog()"/> unless given</param>
    public WindowsSkillSpecialityChoiceHandler(Func<Form, DialogResult>? showDialog = null)
        => _showDialog = showDialog ?? (static dialog => dialog.ShowDialog());

    /// <returns>the speciality given, null when the window was cancelled</returns>
    public string? GetChosenSkillSpeciality()
    {
        using SkillSpecialityChoiceDialog dialog = new();
        return DialogResult.OK == _showDialog(dialog) ? dialog.ChosenSpeciality : null;
    }
}
