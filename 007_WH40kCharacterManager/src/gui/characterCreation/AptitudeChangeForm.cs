/*
 * A modal picker that lists the given aptitudes and starts with the first one selected. It has no
 * control box and no cancel button, so OK, or Enter through AcceptButton, is the way out.
 * ChosenAptitude then returns the selected entry.
 */
using System.Windows.Forms;
using CharacterManagementData.data.dto.choiceResult;
using GuiBaseClasses;

namespace WH40kCharacterManager.gui.characterCreation;

/// <summary>A window in which the user picks one aptitude of a list; it closes only through OK, with one picked.</summary>
public sealed class AptitudeChangeForm : Form
{
    private readonly ListBox _aptitudesListBox;

    public AptitudeChangeForm(IReadOnlyList<AptitudeBaseData> aptitudesToChooseFrom)
    {
        Text = "Choose an aptitude";
        FormBorderStyle = FormBorderStyle.FixedDialog;
        ControlBox = false;
        ShowInTaskbar = false;
        StartPosition = FormStartPosition.CenterParent;
        ClientSize = new System.Drawing.Size(300, 300);

        _aptitudesListBox = new ListBox { Dock = DockStyle.Fill, Font = ResourceManager.StandardFont };
        _aptitudesListBox.Items.AddRange(aptitudesToChooseFrom.Cast<object>().ToArray());
        // The list must hold at least one aptitude, because selecting index 0 of an empty list box
        // throws.
        _aptitudesListBox.SelectedIndex = 0;
        var okButton = new Button { Text = "OK", DialogResult = DialogResult.OK, Dock = DockStyle.Bottom };
        Controls.Add(_aptitudesListBox);
        Controls.Add(okButton);
        AcceptButton = okButton;
    }

    public AptitudeBaseData ChosenAptitude => (AptitudeBaseData)_aptitudesListBox.SelectedItem;
}
