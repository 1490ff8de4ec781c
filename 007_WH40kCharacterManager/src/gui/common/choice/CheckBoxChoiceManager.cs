/*
 * Lets the user tick exactly choiceLimit elements from a set of checkboxes. Every checkbox change
 * recounts the ticked boxes. Once the limit is reached, the remaining boxes are disabled and the
 * error clears. Chosen elements are mapped back by list position.
 */
using System;
using System.Collections.Generic;
using System.Collections.Immutable;
using System.Linq;
using System.Windows.Forms;
using CharacterData.data;
using GuiBaseClasses;
using WH40kCharacterManager.gui.common.text;

namespace WH40kCharacterManager.gui.common.choice;

public sealed class CheckBoxChoiceManager<Element> : IChoiceControlManager<Element> where Element : IElementWithLabel
{
	private readonly IReadOnlyList<Element> _elements;
	private readonly System.Collections.Immutable.ImmutableList<CheckBox> _elementCheckboxes;

	private readonly int _choiceLimit;
	private readonly string _choiceErrorMessage;

	private TableLayoutPanel _elementSetPanel;

	public CheckBoxChoiceManager(IReadOnlyList<Element> elements, IElementTextProvider<Element> textProvider, int choiceLimit)
	{
		_elements = elements;
		// Checkboxes are created in element order, and GetChosenElements relies on that order to
		// map a box back to its element.
		_elementCheckboxes = _elements.Select(e =>
			{
				CheckBox checkbox = new() { Text = textProvider.Provide(e), Font = ResourceManager.StandardFont, AutoSize = true, Checked = false };
				checkbox.CheckedChanged += ChoiceCheckboxItemSelectedChanged;
				return checkbox;
			}
		).ToImmutableList();

		_choiceLimit = choiceLimit;
		_choiceErrorMessage =
			$"Choose exactly {choiceLimit} out of the following: {string.Join(", ", _elements.Select(textProvider.Provide))}";
		// Starts with the error because no box is ticked until the user acts.
		ChoiceErrors = [_choiceErrorMessage];
	}

	public event EventHandler ChoiceMayBeCompleted;

	public TableLayoutPanel ElementSetPanel => _elementSetPanel ?? (_elementSetPanel = CreateElementsPanel());

	public IEnumerable<string> ChoiceErrors { get; private set; }

	private TableLayoutPanel CreateElementsPanel()
	{
		TableLayoutPanel panel = new() { AutoSize = true, AutoSizeMode = AutoSizeMode.GrowAndShrink, Anchor = AnchorStyles.None, RowCount = 1 };
		panel.ColumnStyles.Clear();

		for (int i = 0; i < _elementCheckboxes.Count; i++)
		{
			CheckBox checkbox = _elementCheckboxes[i];
			// Places box i in column 0, row i, stacking the boxes vertically.
			panel.Controls.Add(checkbox, 0, i);
			panel.RowStyles.Add(new RowStyle(SizeType.AutoSize));
		}

		return panel;
	}

	private void ChoiceCheckboxItemSelectedChanged(object sender, EventArgs e)
	{
		// Deferred query; it is enumerated twice below, but both passes see the same checked
		// states.
		IEnumerable<CheckBox> notCheckedBoxes = _elementCheckboxes.Where(static box => !box.Checked);
		// Example: 5 boxes, limit 2, two ticked gives 5 - 3 = 2, so the flag is false, the three
		// unticked boxes are disabled and the error clears; unticking one re-enables them.
		bool enableCheckboxes = _elementCheckboxes.Count - notCheckedBoxes.Count() != _choiceLimit;
		foreach (CheckBox checkbox in notCheckedBoxes)
		{
			checkbox.Enabled = enableCheckboxes;
		}

		ChoiceErrors = enableCheckboxes ? [_choiceErrorMessage] : Array.Empty<string>();
		ChoiceMayBeCompleted?.Invoke(this, EventArgs.Empty);
	}

	public IEnumerable<Element> GetChosenElements() =>
		_elementCheckboxes.Where(static c => c.Checked).Select(c => _elements[_elementCheckboxes.IndexOf(c)]);
}
