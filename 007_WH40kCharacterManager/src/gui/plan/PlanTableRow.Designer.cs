using System.Diagnostics.CodeAnalysis;

namespace WH40kCharacterManager.gui.plan;

partial class PlanTableRow {
    private System.ComponentModel.IContainer? components = null;
    
    [SuppressMessage("ReSharper", "UseCollectionExpression")]
    [SuppressMessage("ReSharper", "ArrangeObjectCreationWhenTypeNotEvident")]
    [SuppressMessage("ReSharper", "ArrangeInitializerBraces")]
    [SuppressMessage("ReSharper", "WrongIndentSize")]
    private void InitializeComponent() {
        _mainPanel = new System.Windows.Forms.TableLayoutPanel();
        _descriptionLabel = new System.Windows.Forms.Label();
        _prioritySpinbox = new System.Windows.Forms.NumericUpDown();
        _xpLabel = new System.Windows.Forms.Label();
        _performButton = new System.Windows.Forms.Button();
        _removeButton = new System.Windows.Forms.Button();
        _commentButton = new System.Windows.Forms.Button();
        _mainPanel.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)_prioritySpinbox).BeginInit();
        SuspendLayout();
        // 
        // _mainPanel
        // 
        _mainPanel.AutoSize           = true;
        _mainPanel.AutoSizeMode       = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
        _mainPanel.ColumnCount        = 6;
        _mainPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 270F));
        _mainPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 60F));
        _mainPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 70F));
        _mainPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 100F));
        _mainPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 100F));
        _mainPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 100F));
        // Mono adds the requirements icon to the label's parent: in a panel of its own it is drawn beside the label
        _mainPanel.Controls.Add(new System.Windows.Forms.FlowLayoutPanel { Anchor = System.Windows.Forms.AnchorStyles.Left, AutoSize = true,
            Margin = System.Windows.Forms.Padding.Empty, Controls = { _descriptionLabel } }, 0, 0);
        _mainPanel.Controls.Add(_prioritySpinbox,   1, 0);
        _mainPanel.Controls.Add(_xpLabel,           2, 0);
        _mainPanel.Controls.Add(_performButton,     3, 0);
        _mainPanel.Controls.Add(_removeButton,      4, 0);
        _mainPanel.Controls.Add(_commentButton,     5, 0);
        _mainPanel.Dock               = System.Windows.Forms.DockStyle.Fill;
        _mainPanel.Location           = new System.Drawing.Point(0, 0);
        _mainPanel.Name               = "tableLayoutPanel1";
        _mainPanel.RowCount           = 1;
        _mainPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
        _mainPanel.Size     = new System.Drawing.Size(700, 30);
        _mainPanel.TabIndex = 0;
        // 
        // _descriptionLabel
        // 
        _descriptionLabel.Anchor    = System.Windows.Forms.AnchorStyles.Left;
        _descriptionLabel.AutoSize  = true;
        _descriptionLabel.Font      = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 238);
        _descriptionLabel.Location  = new System.Drawing.Point(3, 7);
        _descriptionLabel.Name      = "_descriptionLabel";
        _descriptionLabel.Size      = new System.Drawing.Size(41, 15);
        _descriptionLabel.TabIndex  = 0;
        _descriptionLabel.Text      = "label1";
        // 
        // _prioritySpinbox
        // 
        _prioritySpinbox.Anchor   = System.Windows.Forms.AnchorStyles.None;
        _prioritySpinbox.Font     = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 238);
        _prioritySpinbox.Location = new System.Drawing.Point(280, 4);
        _prioritySpinbox.Maximum  = new decimal(new int[] {5, 0, 0, 0});
        _prioritySpinbox.Minimum  = new decimal(new int[] {1, 0, 0, 0});
        _prioritySpinbox.Name     = "_prioritySpinbox";
        _prioritySpinbox.Size     = new System.Drawing.Size(39, 21);
        _prioritySpinbox.TabIndex = 1;
        _prioritySpinbox.Value    = new decimal(new int[] {1, 0, 0, 0});
        // 
        // _xpLabel
        // 
        _xpLabel.Anchor    = System.Windows.Forms.AnchorStyles.None;
        _xpLabel.AutoSize  = true;
        _xpLabel.Font      = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 238);
        _xpLabel.Location  = new System.Drawing.Point(344, 7);
        _xpLabel.Name      = "_xpLabel";
        _xpLabel.Size      = new System.Drawing.Size(41, 15);
        _xpLabel.TabIndex  = 2;
        _xpLabel.Text      = "label1";
        _xpLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
        // 
        // _performButton
        // 
        _performButton.Anchor    = System.Windows.Forms.AnchorStyles.None;
        _performButton.Font      = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 238);
        _performButton.Location  = new System.Drawing.Point(412, 3);
        _performButton.Name      = "_performButton";
        _performButton.Size      = new System.Drawing.Size(75, 23);
        _performButton.TabIndex  = 3;
        _performButton.Text      = "Perform";
        _performButton.UseVisualStyleBackColor = true;
        _performButton.Click    += PerformButtonClick;
        // 
        // _removeButton
        // 
        _removeButton.Anchor    = System.Windows.Forms.AnchorStyles.None;
        _removeButton.Font      = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 238);
        _removeButton.Location  = new System.Drawing.Point(512, 3);
        _removeButton.Name      = "_removeButton";
        _removeButton.Size      = new System.Drawing.Size(75, 23);
        _removeButton.TabIndex  = 4;
        _removeButton.Text      = "Remove";
        _removeButton.UseVisualStyleBackColor = true;
        _removeButton.Click    += RemoveButtonClick;
        // 
        // _commentButton
        // 
        _commentButton.Anchor    = System.Windows.Forms.AnchorStyles.None;
        _commentButton.Font      = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 238);
        _commentButton.Location  = new System.Drawing.Point(603, 3);
        _commentButton.Name      = "_commentButton";
        _commentButton.Size      = new System.Drawing.Size(93, 23);
        _commentButton.TabIndex = 5;
        _commentButton.Text     = "Edit Comment";
        _commentButton.UseVisualStyleBackColor  = true;
        _commentButton.Click                   += CommentButtonClick;
        // 
        // PlanTableRow
        // 
        this.AutoScaleMode  = System.Windows.Forms.AutoScaleMode.None;
        this.AutoSize       = true;
        this.AutoSizeMode   = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
        this.Controls.Add(_mainPanel);
        this.MaximumSize    = new System.Drawing.Size(700, 30);
        this.Name           = "PlanTableRow";
        this.Size           = new System.Drawing.Size(700, 30);
        _mainPanel.ResumeLayout(false);
        _mainPanel.PerformLayout();
        ((System.ComponentModel.ISupportInitialize)_prioritySpinbox).EndInit();
        ResumeLayout(false);
        PerformLayout();
    }

    private System.Windows.Forms.TableLayoutPanel   _mainPanel;
    private System.Windows.Forms.Label              _descriptionLabel;
    private System.Windows.Forms.NumericUpDown      _prioritySpinbox;
    private System.Windows.Forms.Label              _xpLabel;
    private System.Windows.Forms.Button             _performButton;
    private System.Windows.Forms.Button             _removeButton;
    private System.Windows.Forms.Button             _commentButton;
}
