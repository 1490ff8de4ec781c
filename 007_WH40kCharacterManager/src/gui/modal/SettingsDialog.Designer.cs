namespace WH40kCharacterManager.gui.modal;

partial class SettingsDialog
{
    private System.ComponentModel.IContainer components = null;
    private TableLayoutPanel _mainLayoutPanel;
    private NumericUpDown _rowsPerPageInput;
    private NumericUpDown _screenHeightInput;
    private CheckBox _masterModeCheckbox;
    private TextBox _usernameBox;
    private TextBox _passwordBox;
    private Button _saveButton;

    protected override void Dispose(bool disposing)
    {
        if (disposing && components != null)
        {
            components.Dispose();
        }

        base.Dispose(disposing);
    }

    #region Windows Form Designer generated code

    private void InitializeComponent()
    {
        _mainLayoutPanel = new TableLayoutPanel();
        _rowsPerPageInput = new NumericUpDown();
        _screenHeightInput = new NumericUpDown();
        _masterModeCheckbox = new CheckBox();
        _usernameBox = new TextBox();
        _passwordBox = new TextBox();
        _saveButton = new Button();
        _mainLayoutPanel.SuspendLayout();
        SuspendLayout();
        // 
        // _mainLayoutPanel
        // 
        _mainLayoutPanel.ColumnCount = 2;
        _mainLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 40F));
        _mainLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 60F));
        _mainLayoutPanel.Controls.Add(NewLabel("Rows per page"), 0, 0);
        _mainLayoutPanel.Controls.Add(_rowsPerPageInput, 1, 0);
        _mainLayoutPanel.Controls.Add(NewLabel("Screen height"), 0, 1);
        _mainLayoutPanel.Controls.Add(_screenHeightInput, 1, 1);
        _mainLayoutPanel.Controls.Add(NewLabel("Master mode"), 0, 2);
        _mainLayoutPanel.Controls.Add(_masterModeCheckbox, 1, 2);
        _mainLayoutPanel.Controls.Add(NewLabel("Username"), 0, 3);
        _mainLayoutPanel.Controls.Add(_usernameBox, 1, 3);
        _mainLayoutPanel.Controls.Add(NewLabel("Password"), 0, 4);
        _mainLayoutPanel.Controls.Add(_passwordBox, 1, 4);
        _mainLayoutPanel.Controls.Add(_saveButton, 1, 5);
        _mainLayoutPanel.Dock = DockStyle.Fill;
        _mainLayoutPanel.Name = "_mainLayoutPanel";
        _mainLayoutPanel.Padding = new Padding(8);
        _mainLayoutPanel.RowCount = 6;
        for (int row = 0; row < 6; row++)
            _mainLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Percent, 100F / 6));
        _mainLayoutPanel.Size = new Size(420, 260);
        _mainLayoutPanel.TabIndex = 0;
        // 
        // _rowsPerPageInput
        // 
        _rowsPerPageInput.Anchor = AnchorStyles.Left | AnchorStyles.Right;
        _rowsPerPageInput.Minimum = 1;
        _rowsPerPageInput.Maximum = 100;
        _rowsPerPageInput.Name = "_rowsPerPageInput";
        _rowsPerPageInput.TabIndex = 0;
        // 
        // _screenHeightInput
        // 
        _screenHeightInput.Anchor = AnchorStyles.Left | AnchorStyles.Right;
        _screenHeightInput.Minimum = 400;
        _screenHeightInput.Maximum = 4320;
        _screenHeightInput.Name = "_screenHeightInput";
        _screenHeightInput.TabIndex = 1;
        // 
        // _masterModeCheckbox
        // 
        _masterModeCheckbox.Anchor = AnchorStyles.Left;
        _masterModeCheckbox.AutoSize = true;
        _masterModeCheckbox.Name = "_masterModeCheckbox";
        _masterModeCheckbox.TabIndex = 2;
        _masterModeCheckbox.UseVisualStyleBackColor = true;
        // 
        // _usernameBox
        // 
        _usernameBox.Anchor = AnchorStyles.Left | AnchorStyles.Right;
        _usernameBox.Name = "_usernameBox";
        _usernameBox.TabIndex = 3;
        _usernameBox.TextChanged += HandleUsernameChanged;
        // 
        // _passwordBox
        // 
        _passwordBox.Anchor = AnchorStyles.Left | AnchorStyles.Right;
        _passwordBox.Name = "_passwordBox";
        _passwordBox.TabIndex = 4;
        _passwordBox.UseSystemPasswordChar = true;
        _passwordBox.TextChanged += HandlePasswordChanged;
        // 
        // _saveButton
        // 
        _saveButton.Anchor = AnchorStyles.Right;
        _saveButton.Name = "_saveButton";
        _saveButton.Size = new Size(96, 30);
        _saveButton.TabIndex = 5;
        _saveButton.Text = "Save";
        _saveButton.UseVisualStyleBackColor = true;
        _saveButton.Click += HandleSaveButtonClick;
        // 
        // SettingsDialog
        // 
        AutoScaleDimensions = new SizeF(7F, 15F);
        AutoScaleMode = AutoScaleMode.Font;
        ClientSize = new Size(420, 260);
        Controls.Add(_mainLayoutPanel);
        Font = new Font("Microsoft Sans Serif", 10F, FontStyle.Regular, GraphicsUnit.Point);
        FormBorderStyle = FormBorderStyle.FixedDialog;
        MaximizeBox = false;
        MinimizeBox = false;
        Name = "SettingsDialog";
        StartPosition = FormStartPosition.CenterParent;
        Text = "Settings";
        _mainLayoutPanel.ResumeLayout(false);
        _mainLayoutPanel.PerformLayout();
        ResumeLayout(false);
    }

    private static Label NewLabel(string text) =>
        new() { Text = text, Anchor = AnchorStyles.Left, AutoSize = true };

    #endregion
}
