namespace WH40kCharacterManager.gui.power;

partial class PowerTableRow
{
    private System.ComponentModel.IContainer components = null;

    private void InitializeComponent()
    {
        _mainPanel = new System.Windows.Forms.TableLayoutPanel();
        _nameLabel = new System.Windows.Forms.Label();
        _disciplineLabel = new System.Windows.Forms.Label();
        _descriptionLabel = new System.Windows.Forms.Label();
        _xpLabel = new System.Windows.Forms.Label();
        _boughtCheckbox = new System.Windows.Forms.CheckBox();
        _planButton = new System.Windows.Forms.Button();
        _mainPanel.SuspendLayout();
        SuspendLayout();
        // 
        // _mainPanel
        // 
        _mainPanel.ColumnCount = 6;
        _mainPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 180F));
        _mainPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 100F));
        _mainPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 250F));
        _mainPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 50F));
        _mainPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 50F));
        _mainPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 70F));
        // Mono adds the requirements icon to the label's parent: in a panel of its own it is drawn beside the label
        _mainPanel.Controls.Add(new System.Windows.Forms.FlowLayoutPanel { Anchor = System.Windows.Forms.AnchorStyles.Left, AutoSize = true,
            Margin = System.Windows.Forms.Padding.Empty, Controls = { _nameLabel } }, 0, 0);
        _mainPanel.Controls.Add(_disciplineLabel, 1, 0);
        _mainPanel.Controls.Add(_descriptionLabel, 2, 0);
        _mainPanel.Controls.Add(_xpLabel, 3, 0);
        _mainPanel.Controls.Add(_boughtCheckbox, 4, 0);
        _mainPanel.Controls.Add(_planButton, 5, 0);
        _mainPanel.Dock = System.Windows.Forms.DockStyle.Fill;
        _mainPanel.Name = "_mainPanel";
        _mainPanel.RowCount = 1;
        _mainPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
        _mainPanel.Size = new System.Drawing.Size(700, 30);
        // 
        // labels
        // 
        foreach (var label in new[] { _nameLabel, _disciplineLabel, _descriptionLabel, _xpLabel })
        {
            label.Anchor = System.Windows.Forms.AnchorStyles.Left;
            label.AutoSize = true;
            label.Font = GuiBaseClasses.ResourceManager.StandardFont;
        }
        _nameLabel.Name = "_nameLabel";
        _disciplineLabel.Name = "_disciplineLabel";
        _descriptionLabel.Name = "_descriptionLabel";
        _xpLabel.Name = "_xpLabel";
        // 
        // _boughtCheckbox
        // 
        _boughtCheckbox.Anchor = System.Windows.Forms.AnchorStyles.None;
        _boughtCheckbox.AutoSize = true;
        _boughtCheckbox.Name = "_boughtCheckbox";
        // 
        // _planButton
        // 
        _planButton.Anchor = System.Windows.Forms.AnchorStyles.None;
        _planButton.Font = GuiBaseClasses.ResourceManager.StandardFont;
        _planButton.Name = "_planButton";
        _planButton.Size = new System.Drawing.Size(60, 23);
        _planButton.Text = "Plan";
        _planButton.UseVisualStyleBackColor = true;
        _planButton.Click += PlanButtonClick;
        // 
        // PowerTableRow
        // 
        AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
        Controls.Add(_mainPanel);
        MaximumSize = new System.Drawing.Size(700, 30);
        Name = "PowerTableRow";
        Size = new System.Drawing.Size(700, 30);
        _mainPanel.ResumeLayout(false);
        _mainPanel.PerformLayout();
        ResumeLayout(false);
    }

    private System.Windows.Forms.TableLayoutPanel _mainPanel;
    private System.Windows.Forms.Label _nameLabel;
    private System.Windows.Forms.Label _disciplineLabel;
    private System.Windows.Forms.Label _descriptionLabel;
    private System.Windows.Forms.Label _xpLabel;
    private System.Windows.Forms.CheckBox _boughtCheckbox;
    private System.Windows.Forms.Button _planButton;
}
