using System.Windows.Forms;

namespace CharacterDataPdfCreationGui.pdf
{
    // Asks which specialities of a skill go on the sheet when it has fewer lines than the character has entries;
    // on OK the list it was given holds only the chosen ones.
    public sealed class PdfSkillChoiceDialog : Form
    {
        private readonly CheckedListBox _choiceList = new() { Dock = DockStyle.Fill, CheckOnClick = true };
        private readonly Button _okButton = new() { Text = "OK", DialogResult = DialogResult.OK, Dock = DockStyle.Bottom };

        public PdfSkillChoiceDialog(string skillName, List<string> specialities, int limit)
        {
            Text = skillName;
            StartPosition = FormStartPosition.CenterParent;
            AcceptButton = _okButton;
            for (int i = 0; i < specialities.Count; i++)
            {
                _choiceList.Items.Add(specialities[i], i < limit);
            }
            _choiceList.ItemCheck += (_, e) =>
                _okButton.Enabled = _choiceList.CheckedItems.Count + (e.NewValue == CheckState.Checked ? 1 : -1) <= limit;
            Controls.Add(_choiceList);
            Controls.Add(new Label
            {
                Text = $"The character sheet has {limit} lines for {skillName}. Choose the specialities to put on it:",
                Dock = DockStyle.Top,
                Height = 40,
            });
            Controls.Add(_okButton);
            FormClosed += (_, _) =>
            {
                if (DialogResult == DialogResult.OK)
                {
                    List<string> chosen = [.. _choiceList.CheckedItems.Cast<string>()];
                    specialities.Clear();
                    specialities.AddRange(chosen);
                }
            };
        }
    }
}
