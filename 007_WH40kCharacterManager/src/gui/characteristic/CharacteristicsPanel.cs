/*
 * Fills the designer's table with one auto-sized row for each control the rows factory gives, in
 * the order given.
 */
using WH40kCharacterManager.gui.characteristic.factory;

namespace WH40kCharacterManager.gui.characteristic;

/// <summary>The characteristics of the character, a row each.</summary>
public sealed partial class CharacteristicsPanel : MainPanelBase
{
    public CharacteristicsPanel(ICharacteristicRowsFactory rowsFactory)
    {
        InitializeComponent();

        foreach (Control row in rowsFactory.GetCharacteristicRows())
        {
            _tableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.AutoSize));
            // RowCount is incremented after it is used, so each control goes into a new row.
            _tableLayoutPanel.Controls.Add(row, 0, _tableLayoutPanel.RowCount++);
        }
    }
}
