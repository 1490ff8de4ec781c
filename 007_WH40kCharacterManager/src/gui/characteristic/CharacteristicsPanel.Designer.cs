namespace WH40kCharacterManager.gui.characteristic;

partial class CharacteristicsPanel
{
    private TableLayoutPanel _tableLayoutPanel;

    private void InitializeComponent()
    {
        _tableLayoutPanel = new TableLayoutPanel();
        SuspendLayout();
        _tableLayoutPanel.AutoScroll = true;
        _tableLayoutPanel.ColumnCount = 1;
        _tableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
        _tableLayoutPanel.Dock = DockStyle.Fill;
        _tableLayoutPanel.Name = "_tableLayoutPanel";
        _tableLayoutPanel.RowCount = 0;
        Controls.Add(_tableLayoutPanel);
        Name = "CharacteristicsPanel";
        Size = new System.Drawing.Size(628, 673);
        ResumeLayout(false);
    }
}
