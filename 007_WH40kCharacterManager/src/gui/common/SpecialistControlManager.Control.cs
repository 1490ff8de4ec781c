/*
 * Builds the speciality input of a specialist element: a text box preset with the current
 * speciality, and a two-column row that pairs the element's label with that box. The error list is
 * set once here from the preset text; later edits go to HandleSpecialityTextChanged.
 */
using System;
using System.Windows.Forms;

namespace WH40kCharacterManager.gui.common;

// The half of SpecialistControlManager that builds its control: the element's label and a text box for its speciality.
public sealed partial class SpecialistControlManager<Element>
{
	public SpecialistControlManager(Element specialistElement)
	{
		_specialistElement = specialistElement;
		_specialityError = $"Provide the speciality of {specialistElement.Label}.";
		// A null speciality shows as an empty box.
		_specialityTextbox = new TextBox { Text = specialistElement.Speciality ?? string.Empty, Dock = DockStyle.Fill };
		_specialityTextbox.TextChanged += HandleSpecialityTextChanged;
		// The list starts empty if the preset speciality passes CheckSpeciality, and otherwise
		// holds the one missing-speciality message.
		ChoiceErrors = CheckSpeciality() ? Array.Empty<string>() : [_specialityError];
	}

	private Control GetSpecialistElementControl()
	{
		var panel = new TableLayoutPanel { ColumnCount = 2, RowCount = 1, AutoSize = true, Dock = DockStyle.Top };
		panel.ColumnStyles.Add(new ColumnStyle(SizeType.AutoSize));
		// The label column fits its text and the box takes the remaining width.
		panel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100));
		panel.Controls.Add(new Label { Text = _specialistElement.Label, AutoSize = true, Anchor = AnchorStyles.Left }, 0, 0);
		panel.Controls.Add(_specialityTextbox, 1, 0);
		return panel;
	}
}
