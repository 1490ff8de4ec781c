/*
 * Lets the user send the generated points to either corruption or insanity. It builds a two-column
 * panel: an explanatory label spans both columns, above a pair of radio buttons. Only the getter
 * matching the checked button returns the generated amount; the other returns 0.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using CharacterManagementData.logic.points.generation;
using GuiBaseClasses;

namespace WH40kCharacterManager.gui.common.points;

public sealed class CreationPointsGuiManagerWithChoice
	: NonEmptyCreationPointsGuiManager, ICreationPointsGuiManagerWithChoice
{
	/// <summary>
	/// These indexes must match the order of the buttons in the array below.
	/// </summary>
	private const int CorruptionButtonIndex = 0;
	private const int InsanityButtonIndex = 1;

	private readonly IReadOnlyList<RadioButton> _pointButtons;

	public CreationPointsGuiManagerWithChoice(ICreationPointsGenerator pointsGenerator, string additionalText) : base(
		pointsGenerator)
	{
		Label additionalLabel = GuiUtils.GetNoneAnchorLabel(additionalText);
		TableLayoutPanel pointsControl = new() { AutoSize = true, AutoSizeMode = AutoSizeMode.GrowAndShrink, Anchor = AnchorStyles.None };
		pointsControl.RowStyles.Clear();
		pointsControl.ColumnStyles.Clear();

		// Two equal percentage columns, one for each radio button.
		pointsControl.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50));
		pointsControl.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50));
		pointsControl.Controls.Add(additionalLabel, 0, 0);
		pointsControl.SetColumnSpan(additionalLabel, 2);

		// Fixed 40-pixel row for the label, added before the button row so the row order matches.
		pointsControl.RowStyles.Add(new RowStyle(SizeType.Absolute, 40f));

		_pointButtons = new[]
			{
				new RadioButton()
					{ Text = "Corruption", Anchor = AnchorStyles.None, Font = ResourceManager.StandardFont },
				new RadioButton
				{
					Text = "Insanity", Anchor = AnchorStyles.None, Font = ResourceManager.StandardFont, MaximumSize = new Size(400, 80)
				}
			}
			;
		pointsControl.Controls.Add(_pointButtons[0], 0, 1);
		pointsControl.Controls.Add(_pointButtons[1], 1, 1);
		// Corruption starts checked; radio buttons in one container exclude each other, so
		// choosing Insanity makes GetCorruptionPoints return 0 and GetInsanityPoints return the
		// amount.
		_pointButtons[0].Checked = true;

		pointsControl.RowStyles.Add(new RowStyle(SizeType.Absolute, 40f));

		PointsControl = pointsControl;
	}

	public Control PointsControl { get; }

	public override int GetCorruptionPoints() => _pointButtons[CorruptionButtonIndex].Checked ? GetPointsAmount() : 0;

	public override int GetInsanityPoints() => _pointButtons[InsanityButtonIndex].Checked ? GetPointsAmount() : 0;
}
