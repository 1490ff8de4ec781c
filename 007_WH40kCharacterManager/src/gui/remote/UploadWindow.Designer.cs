using System.Drawing;
using System.Windows.Forms;

namespace WH40kCharacterManager.gui.remote;

partial class UploadWindow
{
    /// <summary>
    ///  Required designer variable.
    /// </summary>
    private System.ComponentModel.IContainer components = null;
    private System.Windows.Forms.TableLayoutPanel _mainLayoutPanel;
    private System.Windows.Forms.CheckBox _deleteCheckbox;
    private System.Windows.Forms.CheckBox _createCheckbox;
    private System.Windows.Forms.CheckBox _updateCheckbox;
    private System.Windows.Forms.Button _performButton;

    #region Windows Form Designer generated code

    /// <summary>
    ///  Required method for Designer support - do not modify
    ///  the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
        _mainLayoutPanel = new TableLayoutPanel();
        _deleteCheckbox = new CheckBox();
        _createCheckbox = new CheckBox();
        _updateCheckbox = new CheckBox();
        _performButton = new Button();
        _mainLayoutPanel.SuspendLayout();
        SuspendLayout();
        // 
        // _mainLayoutPanel
        // 
        _mainLayoutPanel.ColumnCount = 1;
        _mainLayoutPanel.ColumnStyles.Add(new ColumnStyle());
        _mainLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 23F));
        _mainLayoutPanel.Controls.Add(_deleteCheckbox, 0, 2);
        _mainLayoutPanel.Controls.Add(_createCheckbox, 0, 1);
        _mainLayoutPanel.Controls.Add(_updateCheckbox, 0, 0);
        _mainLayoutPanel.Controls.Add(_performButton, 0, 3);
        _mainLayoutPanel.Dock = DockStyle.Fill;
        _mainLayoutPanel.Location = new Point(0, 0);
        _mainLayoutPanel.Margin = new Padding(4, 3, 4, 3);
        _mainLayoutPanel.Name = "_mainLayoutPanel";
        _mainLayoutPanel.RowCount = 4;
        _mainLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Percent, 25F));
        _mainLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Percent, 25F));
        _mainLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Percent, 25F));
        _mainLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Percent, 25F));
        _mainLayoutPanel.Size = new Size(574, 262);
        _mainLayoutPanel.TabIndex = 1;
        // 
        // _deleteCheckbox
        // 
        _deleteCheckbox.Anchor = AnchorStyles.None;
        _deleteCheckbox.AutoSize = true;
        _deleteCheckbox.Checked = true;
        _deleteCheckbox.CheckState = CheckState.Checked;
        _deleteCheckbox.Font = new Font("Microsoft Sans Serif", 11F, FontStyle.Regular, GraphicsUnit.Point);
        _deleteCheckbox.Location = new Point(154, 151);
        _deleteCheckbox.Margin = new Padding(4, 3, 4, 3);
        _deleteCheckbox.Name = "_deleteCheckbox";
        _deleteCheckbox.Size = new Size(266, 22);
        _deleteCheckbox.TabIndex = 2;
        _deleteCheckbox.Text = "Delete characters removed locally";
        _deleteCheckbox.UseVisualStyleBackColor = true;
        _deleteCheckbox.CheckedChanged += DeleteCheckboxCheckedChanged;
        // 
        // _createCheckbox
        // 
        _createCheckbox.Anchor = AnchorStyles.None;
        _createCheckbox.AutoSize = true;
        _createCheckbox.Checked = true;
        _createCheckbox.CheckState = CheckState.Checked;
        _createCheckbox.Font = new Font("Microsoft Sans Serif", 11F, FontStyle.Regular, GraphicsUnit.Point);
        _createCheckbox.Location = new Point(167, 86);
        _createCheckbox.Margin = new Padding(4, 3, 4, 3);
        _createCheckbox.Name = "_createCheckbox";
        _createCheckbox.Size = new Size(240, 22);
        _createCheckbox.TabIndex = 1;
        _createCheckbox.Text = "Add characters created locally";
        _createCheckbox.UseVisualStyleBackColor = true;
        _createCheckbox.CheckedChanged += CreateCheckboxCheckedChanged;
        // 
        // _updateCheckbox
        // 
        _updateCheckbox.Anchor = AnchorStyles.None;
        _updateCheckbox.AutoSize = true;
        _updateCheckbox.Checked = true;
        _updateCheckbox.CheckState = CheckState.Checked;
        _updateCheckbox.Font = new Font("Microsoft Sans Serif", 11F, FontStyle.Regular, GraphicsUnit.Point);
        _updateCheckbox.Location = new Point(152, 21);
        _updateCheckbox.Margin = new Padding(4, 3, 4, 3);
        _updateCheckbox.Name = "_updateCheckbox";
        _updateCheckbox.Size = new Size(269, 22);
        _updateCheckbox.TabIndex = 0;
        _updateCheckbox.Text = "Update locally changed characters";
        _updateCheckbox.UseVisualStyleBackColor = true;
        _updateCheckbox.CheckedChanged += UpdateCheckboxCheckedChanged;
        // 
        // _performButton
        // 
        _performButton.Anchor = AnchorStyles.None;
        _performButton.Font = new Font("Microsoft Sans Serif", 11F, FontStyle.Regular, GraphicsUnit.Point);
        _performButton.Location = new Point(239, 207);
        _performButton.Margin = new Padding(4, 3, 4, 3);
        _performButton.Name = "_performButton";
        _performButton.Size = new Size(96, 42);
        _performButton.TabIndex = 3;
        _performButton.Text = "Perform";
        _performButton.UseVisualStyleBackColor = true;
        _performButton.Click += HandlePerformButtonClick;
        // 
        // UploadWindow
        // 
        AutoScaleDimensions = new SizeF(7F, 15F);
        AutoScaleMode = AutoScaleMode.Font;
        ClientSize = new Size(574, 262);
        Controls.Add(_mainLayoutPanel);
        Margin = new Padding(4, 3, 4, 3);
        Name = "UploadWindow";
        StartPosition = FormStartPosition.CenterParent;
        Text = "Upload";
        _mainLayoutPanel.ResumeLayout(false);
        _mainLayoutPanel.PerformLayout();
        ResumeLayout(false);
    }

    #endregion
}
