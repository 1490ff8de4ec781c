/*
 * Builds auto-sized labels in the shared standard font, anchored left or not at all, and paints
 * column dividers for table layouts.
 */
using System.Drawing;
using System.Windows.Forms;

namespace GuiBaseClasses;

public static class GuiUtils
{
    public static Label GetNoneAnchorLabel(string text) => GetLabel(text, AnchorStyles.None);

    public static Label GetLeftAnchorLabel(string text) => GetLabel(text, AnchorStyles.Left);

    public static Label GetNoneLabel() => GetNoneAnchorLabel("None");

    /// <summary>Draws a line on the right edge of every cell but those of the last column.</summary>
    public static void TableLayoutColumnPaintEventHandler(object? sender, TableLayoutCellPaintEventArgs e)
    {
        // Only a TableLayoutPanel sender draws; the last column is skipped so no line sits on the
        // panel's outer edge, and Right - 1 keeps the line inside the cell (x = 99 for a cell
        // ending at 100).
        if (sender is TableLayoutPanel panel && e.Column < panel.ColumnCount - 1)
        {
            var bounds = e.CellBounds;
            e.Graphics.DrawLine(SystemPens.ControlDark, bounds.Right - 1, bounds.Top, bounds.Right - 1, bounds.Bottom);
        }
    }

    private static Label GetLabel(string text, AnchorStyles anchor)
        => new() { Text = text, Anchor = anchor, AutoSize = true, Font = ResourceManager.StandardFont };
}
