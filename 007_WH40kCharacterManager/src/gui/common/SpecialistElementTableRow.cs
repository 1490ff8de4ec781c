/*
 * Base for a fixed 680-pixel table row of a specialist element: its name, its aptitudes, an
 * optional XP cost, a speciality text box and an Add button. The two delegates do the work.
 * canAddSpeciality decides on each text change whether Add is enabled. addSpeciality receives the
 * text when Add is clicked, and the box is cleared afterwards. The row keeps no list of
 * specialities itself.
 */
namespace WH40kCharacterManager.gui.common;

/// <summary>A specialist element's row (skill or talent): a new speciality of it is typed in and added.</summary>
public abstract class SpecialistElementTableRow : UserControl
{
    private readonly string _name;
    private readonly Func<string, bool> _canAddSpeciality;
    private readonly Action<string> _addSpeciality;
    private readonly TextBox _specialityTextBox;
    private readonly Button _addButton;

    /// <param name="xpCost">shown in a column of its own; null: no such column</param>
    protected SpecialistElementTableRow(string name, string aptitudes, int? xpCost, Func<string, bool> canAddSpeciality,
        Action<string> addSpeciality, Color rowColor)
    {
        _name = name;
        _canAddSpeciality = canAddSpeciality;
        _addSpeciality = addSpeciality;
        var mainPanel = new TableLayoutPanel { Dock = DockStyle.Fill, RowCount = 1, Size = new Size(680, 30) };
        mainPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 30F));
        var columns = new List<(Control Control, float Width)>
        {
            (new Label { Text = name, Anchor = AnchorStyles.Left, AutoSize = true, Font = RowFont(FontStyle.Italic) }, 250F),
            (new Label { Text = aptitudes, Anchor = AnchorStyles.Left, AutoSize = true, Font = RowFont(FontStyle.Regular) }, xpCost.HasValue ? 170F : 220F) // 680 px in all
        };
        // With a cost, the widths are 250 + 170 + 50 + 110 + 100. Without one, the aptitudes
        // column widens to 220, giving 250 + 220 + 110 + 100. Both sum to 680.
        if (xpCost.HasValue)
            columns.Add((new Label { Text = xpCost.Value.ToString(), Anchor = AnchorStyles.None, AutoSize = true, Font = RowFont(FontStyle.Regular) }, 50F));
        _specialityTextBox = new TextBox { Anchor = AnchorStyles.None, Size = new Size(100, 21), Font = RowFont(FontStyle.Regular) };
        // Add starts disabled and is enabled only after a text change that canAddSpeciality
        // accepts.
        _addButton = new Button { Text = "Add", Anchor = AnchorStyles.None, Size = new Size(75, 23), Enabled = false,
                                  UseVisualStyleBackColor = true, Font = RowFont(FontStyle.Regular) };
        columns.Add((_specialityTextBox, 110F));
        columns.Add((_addButton, 100F));

        mainPanel.ColumnCount = columns.Count;
        for (int i = 0; i < columns.Count; i++)
        {
            mainPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, columns[i].Width));
            mainPanel.Controls.Add(columns[i].Control, i, 0);
        }

        // Clearing the box after an addition raises TextChanged again with an empty text, so Add's
        // state is rechecked for the empty box.
        _specialityTextBox.TextChanged += (_, _) => _addButton.Enabled = _canAddSpeciality(_specialityTextBox.Text);
        _addButton.Click += (_, _) =>
        {
            _addSpeciality(_specialityTextBox.Text);
            _specialityTextBox.Clear();
        };
        // Autoscaling is off, so the fixed pixel sizes are used as they are.
        AutoScaleMode = AutoScaleMode.None;
        BackColor = rowColor;
        Size = new Size(680, 30);
        // The control's Name is the type name of the concrete subclass.
        Name = GetType().Name;
        Controls.Add(mainPanel);
    }

    public override string ToString() => _name;

    /// <summary>
    /// Each call creates a new Font, so every control gets its own.
    /// </summary>
    private static Font RowFont(FontStyle style) => new("Microsoft Sans Serif", 9F, style, GraphicsUnit.Point, 238);
}
