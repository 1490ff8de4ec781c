namespace WH40kCharacterManager.gui.plan;

partial class PlanPanel
{
    private System.ComponentModel.IContainer components = null;

    private void InitializeComponent()
    {
        _mainPanel = new System.Windows.Forms.TableLayoutPanel();
        _optionsPanel = new System.Windows.Forms.FlowLayoutPanel();
        _sortLabel = new System.Windows.Forms.Label();
        _sortComboBox = new System.Windows.Forms.ComboBox();
        _countLabel = new System.Windows.Forms.Label();
        _contentPanel = new System.Windows.Forms.TableLayoutPanel();
        _pagesPanel = new System.Windows.Forms.FlowLayoutPanel();
        _previousPageButton = new System.Windows.Forms.Button();
        _pageLabel = new System.Windows.Forms.Label();
        _nextPageButton = new System.Windows.Forms.Button();
        SuspendLayout();
        // 
        // _mainPanel
        // 
        _mainPanel.ColumnCount = 1;
        _mainPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
        _mainPanel.Dock = System.Windows.Forms.DockStyle.Fill;
        _mainPanel.Name = "_mainPanel";
        _mainPanel.RowCount = 3;
        _mainPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
        _mainPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
        _mainPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
        _mainPanel.Controls.Add(_optionsPanel, 0, 0);
        _mainPanel.Controls.Add(_contentPanel, 0, 1);
        _mainPanel.Controls.Add(_pagesPanel, 0, 2);
        // 
        // _optionsPanel
        // 
        _optionsPanel.AutoSize = true;
        _optionsPanel.Dock = System.Windows.Forms.DockStyle.Fill;
        _optionsPanel.Name = "_optionsPanel";
        _optionsPanel.Controls.AddRange([_sortLabel, _sortComboBox, _countLabel]);
        // 
        // _sortLabel
        // 
        _sortLabel.Anchor = System.Windows.Forms.AnchorStyles.Left;
        _sortLabel.AutoSize = true;
        _sortLabel.Font = GuiBaseClasses.ResourceManager.StandardFont;
        _sortLabel.Name = "_sortLabel";
        _sortLabel.Text = "Sort plans by:";
        // 
        // _sortComboBox
        // 
        _sortComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
        _sortComboBox.Font = GuiBaseClasses.ResourceManager.StandardFont;
        _sortComboBox.Name = "_sortComboBox";
        _sortComboBox.Width = 120;
        // 
        // _countLabel
        // 
        _countLabel.Anchor = System.Windows.Forms.AnchorStyles.Left;
        _countLabel.AutoSize = true;
        _countLabel.Font = GuiBaseClasses.ResourceManager.StandardFont;
        _countLabel.Name = "_countLabel";
        // 
        // _contentPanel
        // 
        _contentPanel.AutoScroll = true;
        _contentPanel.ColumnCount = 1;
        _contentPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
        _contentPanel.Dock = System.Windows.Forms.DockStyle.Fill;
        _contentPanel.Name = "_contentPanel";
        // 
        // _pagesPanel
        // 
        _pagesPanel.Anchor = System.Windows.Forms.AnchorStyles.None;
        _pagesPanel.AutoSize = true;
        _pagesPanel.Name = "_pagesPanel";
        _pagesPanel.Controls.AddRange([_previousPageButton, _pageLabel, _nextPageButton]);
        // 
        // _previousPageButton
        // 
        _previousPageButton.Name = "_previousPageButton";
        _previousPageButton.Text = "<";
        _previousPageButton.Width = 40;
        _previousPageButton.Click += HandlePreviousPageClick;
        // 
        // _pageLabel
        // 
        _pageLabel.Anchor = System.Windows.Forms.AnchorStyles.Left;
        _pageLabel.AutoSize = true;
        _pageLabel.Font = GuiBaseClasses.ResourceManager.StandardFont;
        _pageLabel.Name = "_pageLabel";
        // 
        // _nextPageButton
        // 
        _nextPageButton.Name = "_nextPageButton";
        _nextPageButton.Text = ">";
        _nextPageButton.Width = 40;
        _nextPageButton.Click += HandleNextPageClick;
        // 
        // PlanPanel
        // 
        AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
        AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        Controls.Add(_mainPanel);
        Name = "PlanPanel";
        Size = new System.Drawing.Size(720, 500);
        ResumeLayout(false);
        PerformLayout();
    }

    private System.Windows.Forms.TableLayoutPanel _mainPanel;
    private System.Windows.Forms.FlowLayoutPanel _optionsPanel;
    private System.Windows.Forms.Label _sortLabel;
    private System.Windows.Forms.ComboBox _sortComboBox;
    private System.Windows.Forms.Label _countLabel;
    private System.Windows.Forms.TableLayoutPanel _contentPanel;
    private System.Windows.Forms.FlowLayoutPanel _pagesPanel;
    private System.Windows.Forms.Button _previousPageButton;
    private System.Windows.Forms.Label _pageLabel;
    private System.Windows.Forms.Button _nextPageButton;
}
