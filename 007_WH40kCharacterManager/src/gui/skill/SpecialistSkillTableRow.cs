using WH40kCharacterManager.viewModel.skills;

namespace WH40kCharacterManager.gui.skill;

/// <summary>A specialist skill of the skills tab: a new speciality of it is typed in and added.</summary>
public sealed class SpecialistSkillTableRow : UserControl
{
    private readonly SpecialistSkillRowViewModel _viewModel;

    public SpecialistSkillTableRow(SpecialistSkillRowViewModel viewModel, Color rowColor)
    {
        InitializeComponent();
        _viewModel = viewModel;
        BackColor = rowColor;
        _nameLabel.Text = _viewModel.Name;
        _aptitudesLabel.Text = _viewModel.Aptitudes;
        _addButton.Enabled = false;
    }

    private void SpecialityTextChanged(object? sender, EventArgs e)
        => _addButton.Enabled = _viewModel.CanAddSpeciality(_specialityTextBox.Text);

    private void AddButtonClick(object? sender, EventArgs e)
    {
        _viewModel.AddSpeciality(_specialityTextBox.Text);
        _specialityTextBox.Clear();
    }

    public override string ToString() => _viewModel.Name;

    #region Component Designer generated code

    private System.ComponentModel.IContainer? components = null;
    private TableLayoutPanel _mainPanel;
    private Label _nameLabel;
    private Label _aptitudesLabel;
    private TextBox _specialityTextBox;
    private Button _addButton;

    protected override void Dispose(bool disposing)
    {
        if (disposing) components?.Dispose();
        base.Dispose(disposing);
    }

    private void InitializeComponent()
    {
        _mainPanel = new TableLayoutPanel();
        _nameLabel = new Label();
        _aptitudesLabel = new Label();
        _specialityTextBox = new TextBox();
        _addButton = new Button();
        _mainPanel.SuspendLayout();
        SuspendLayout();
        // 
        // _mainPanel
        // 
        _mainPanel.ColumnCount = 4;
        _mainPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 250F));
        _mainPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 220F));
        _mainPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 110F));
        _mainPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 100F));
        _mainPanel.Controls.Add(_nameLabel, 0, 0);
        _mainPanel.Controls.Add(_aptitudesLabel, 1, 0);
        _mainPanel.Controls.Add(_specialityTextBox, 2, 0);
        _mainPanel.Controls.Add(_addButton, 3, 0);
        _mainPanel.Dock = DockStyle.Fill;
        _mainPanel.Name = "_mainPanel";
        _mainPanel.RowCount = 1;
        _mainPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 30F));
        _mainPanel.Size = new Size(680, 30);
        // 
        // _nameLabel
        // 
        _nameLabel.Anchor = AnchorStyles.Left;
        _nameLabel.AutoSize = true;
        _nameLabel.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Italic, GraphicsUnit.Point, 238);
        _nameLabel.Name = "_nameLabel";
        // 
        // _aptitudesLabel
        // 
        _aptitudesLabel.Anchor = AnchorStyles.Left;
        _aptitudesLabel.AutoSize = true;
        _aptitudesLabel.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, 238);
        _aptitudesLabel.Name = "_aptitudesLabel";
        // 
        // _specialityTextBox
        // 
        _specialityTextBox.Anchor = AnchorStyles.None;
        _specialityTextBox.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, 238);
        _specialityTextBox.Name = "_specialityTextBox";
        _specialityTextBox.Size = new Size(100, 21);
        _specialityTextBox.TextChanged += SpecialityTextChanged;
        // 
        // _addButton
        // 
        _addButton.Anchor = AnchorStyles.None;
        _addButton.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, 238);
        _addButton.Name = "_addButton";
        _addButton.Size = new Size(75, 23);
        _addButton.Text = "Add";
        _addButton.UseVisualStyleBackColor = true;
        _addButton.Click += AddButtonClick;
        // 
        // SpecialistSkillTableRow
        // 
        AutoScaleMode = AutoScaleMode.None;
        Controls.Add(_mainPanel);
        Name = "SpecialistSkillTableRow";
        Size = new Size(680, 30);
        _mainPanel.ResumeLayout(false);
        _mainPanel.PerformLayout();
        ResumeLayout(false);
    }

    #endregion
}
