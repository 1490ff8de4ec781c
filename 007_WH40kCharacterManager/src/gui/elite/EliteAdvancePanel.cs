using WH40kCharacterManager.gui.elite.factory;

namespace WH40kCharacterManager.gui.elite;

/// <summary>The elite advances the character may take or has taken, a row each.</summary>
public sealed partial class EliteAdvancePanel : MainPanelBase
{
    public EliteAdvancePanel(IEliteAdvanceRowsFactory rowsFactory)
    {
        InitializeComponent();

        foreach (Control row in rowsFactory.GetEliteAdvanceRows())
        {
            _tableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.AutoSize));
            _tableLayoutPanel.Controls.Add(row, 0, _tableLayoutPanel.RowCount++);
        }
    }
}
