/*
 * Offers a single pick from a drop-down list. The panel is built lazily, and building it fills the
 * list and selects the first item. Selection changes raise ChoiceMayBeCompleted. The combo box
 * always holds a selection, so ChoiceErrors stays empty.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using CharacterData.data;
using GuiBaseClasses;
using WH40kCharacterManager.gui.common.text;

namespace WH40kCharacterManager.gui.common.choice;

public sealed class ComboBoxChoiceManager<Element> : IChoiceControlManager<Element> where Element : IElementWithLabel
{
	private readonly IElementTextProvider<Element> _elementTextProvider;

	private readonly IReadOnlyList<Element> _elements;

	private readonly ComboBox _elementCombobox;

	private TableLayoutPanel _elementSetPanel;

	public IEnumerable<string> ChoiceErrors { get; } = Array.Empty<string>();

	public ComboBoxChoiceManager(IReadOnlyList<Element> elements, IElementTextProvider<Element> textProvider)
	{
		_elementTextProvider = textProvider;
		_elements = elements;

		_elementCombobox =
			new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Width = 220, Font = ResourceManager.StandardFont };
	}

	public event EventHandler ChoiceMayBeCompleted;

	public TableLayoutPanel ElementSetPanel => _elementSetPanel ?? (_elementSetPanel = CreateElementsPanel());


	private TableLayoutPanel CreateElementsPanel()
	{
		var elementsPanel = new TableLayoutPanel
		{
			AutoSize = true, AutoSizeMode = AutoSizeMode.GrowAndShrink, Anchor = AnchorStyles.None, RowCount = 1
		};
		elementsPanel.ColumnStyles.Clear();

		elementsPanel.Controls.Add(_elementCombobox, 0, 0);
		elementsPanel.ColumnStyles.Add(new ColumnStyle());
		elementsPanel.ColumnCount++;
		// Items are added in element order, so SelectedIndex indexes _elements directly.
		for (int i = 0; i < _elements.Count; i++)
		{
			string elementName = _elementTextProvider.Provide(_elements[i]);
			_elementCombobox.Items.Add(elementName);
		}

		// Set before the handler is attached, so this initial selection raises no event.
		_elementCombobox.SelectedIndex = 0;
		_elementCombobox.SelectedIndexChanged +=
			(_, _) => { ChoiceMayBeCompleted?.Invoke(this, EventArgs.Empty); };

		return elementsPanel;
	}

	/// <summary>
	/// Yields exactly one element, the one at the combo box's current index.
	/// </summary>
	public IEnumerable<Element> GetChosenElements()
	{
		yield return _elements[_elementCombobox.SelectedIndex];
	}
}
