using GuiBaseClasses;

namespace WH40kCharacterManager.gui;

partial class XpIndependentPanel
{
    private TableLayoutPanel _tableLayoutPanel;
    private NumericUpDown _corruptionUpDown;
    private NumericUpDown _insanityUpDown;
    private ListBox _mutationsListBox;
    private ComboBox _mutationComboBox;
    private Button _addMutationButton;
    private ListBox _malignanciesListBox;
    private ComboBox _malignancyComboBox;
    private Button _addMalignancyButton;
    private ListBox _disordersListBox;
    private TextBox _disorderTextBox;
    private Button _addDisorderButton;

    private void InitializeComponent()
    {
        _tableLayoutPanel = new TableLayoutPanel { ColumnCount = 3, Dock = DockStyle.Fill, AutoScroll = true };
        _tableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 105F));
        _tableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 300F));
        _tableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.AutoSize));
        _corruptionUpDown = new NumericUpDown { Maximum = 1000, Anchor = AnchorStyles.Left };
        _insanityUpDown = new NumericUpDown { Maximum = 1000, Anchor = AnchorStyles.Left };
        _mutationsListBox = NewListBox();
        _mutationComboBox = NewComboBox();
        _addMutationButton = new Button { Text = "Add mutation", AutoSize = true };
        _malignanciesListBox = NewListBox();
        _malignancyComboBox = NewComboBox();
        _addMalignancyButton = new Button { Text = "Add malignancy", AutoSize = true };
        _disordersListBox = NewListBox();
        _disorderTextBox = new TextBox { Width = 290, Font = ResourceManager.StandardFont };
        _addDisorderButton = new Button { Text = "Add disorder", AutoSize = true };

        AddRow("Corruption:", _corruptionUpDown);
        AddRow("Insanity:", _insanityUpDown);
        AddRow("Mutations:", _mutationsListBox);
        AddRow(string.Empty, _mutationComboBox, _addMutationButton);
        AddRow("Malignancies:", _malignanciesListBox);
        AddRow(string.Empty, _malignancyComboBox, _addMalignancyButton);
        AddRow("Disorders:", _disordersListBox);
        AddRow(string.Empty, _disorderTextBox, _addDisorderButton);

        Controls.Add(_tableLayoutPanel);
        Name = "XpIndependentPanel";
        Size = new System.Drawing.Size(628, 673);
    }

    private void AddRow(string title, params Control[] controls)
    {
        int row = _tableLayoutPanel.RowCount++;
        _tableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.AutoSize));
        var label = GuiUtils.GetLeftAnchorLabel(title);
        label.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold);
        _tableLayoutPanel.Controls.Add(label, 0, row);
        for (int column = 0; column < controls.Length; column++)
        {
            _tableLayoutPanel.Controls.Add(controls[column], column + 1, row);
        }
    }

    private static ListBox NewListBox() => new() { Width = 290, Height = 80, Font = ResourceManager.StandardFont };

    private static ComboBox NewComboBox()
        => new() { Width = 290, DropDownStyle = ComboBoxStyle.DropDownList, Font = ResourceManager.StandardFont };
}
