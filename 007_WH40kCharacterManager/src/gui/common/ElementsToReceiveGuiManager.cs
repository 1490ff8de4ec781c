/*
 * Builds and caches one WinForms panel for a step's elements and collects the result afterwards.
 * Forced elements appear as a read-only label. Each choice set gets its own choice manager from
 * the factory, and those managers' completion events are re-raised as this manager's
 * ChoiceMayBeCompleted. GetAllElements returns the forced elements followed by each manager's
 * chosen elements. Subclasses extend this through HandleAdditionalElements, GatherAllElements and
 * ChoiceErrors.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using CharacterData.data;
using CharacterManagementData.logic.common;
using WH40kCharacterManager.gui.common.choice;
using WH40kCharacterManager.gui.common.text;

using GuiUtils = GuiBaseClasses.GuiUtils;

namespace WH40kCharacterManager.gui.common;

public class ElementsToReceiveGuiManager<Element, TextProvider, ChoiceFactory, ElementsForStepManager>
	: IElementsToReceiveGuiManager
	where Element : IElementWithLabel
	where TextProvider : IElementTextProvider<Element>, new()
	where ChoiceFactory : ChoiceControlFactory<Element, TextProvider>, new()
	where ElementsForStepManager : ElementsToReceiveManager<Element>
{
	/// <summary>
	/// Because the field is static in a generic class, all instances with the same type arguments
	/// share one factory instance.
	/// </summary>
	private static readonly ChoiceFactory ChoiceControlFactory = new();

	private const int ControlWidth = 500;

	private readonly IReadOnlyList<IChoiceControlManager<Element>> _elementChoiceManagers;

	private Control _elementControl;

	protected ElementsForStepManager ElementsManager
	{
		get;
	}

	public ElementsToReceiveGuiManager(ElementsForStepManager elementsForStepManager)
	{
		ElementsManager = elementsForStepManager;

		// Builds one choice manager per choice set, in set order, and passes the same limit to
		// every set; ToList makes them once so the subscriptions and controls persist.
		_elementChoiceManagers = ElementsManager.ChoiceElements
		  .Select(set =>
			{
				var choiceManager = ChoiceControlFactory.GetChoiceControlManager(set, ElementsManager.ChoiceElementsLimit);
				choiceManager.ChoiceMayBeCompleted += HandleChoiceMayBeCompleted;
				return choiceManager;
			}
		  ).ToList();
	}


	public event EventHandler ChoiceMayBeCompleted;

	public virtual IEnumerable<string> ChoiceErrors =>
		_elementChoiceManagers.SelectMany(static m => m.ChoiceErrors);


	/// <summary>
	/// Re-raises the event with this manager as sender and empty arguments, so listeners see one
	/// source whichever child fired.
	/// </summary>
	protected void HandleChoiceMayBeCompleted(object sender, EventArgs e) =>
		ChoiceMayBeCompleted?.Invoke(this, EventArgs.Empty);


	public IReadOnlyList<Element> GetAllElements() => GatherAllElements().ToList();

	/// <summary>
	/// Lists forced elements first, then each choice manager's picks in manager order;
	/// GetAllElements materialises this so the picks reflect the controls at call time.
	/// </summary>
	protected virtual IEnumerable<Element> GatherAllElements() =>
		ElementsManager.ForcedElements.Concat(_elementChoiceManagers.SelectMany(static m => m.GetChosenElements()));


	/// <summary>
	/// Only the first call's height is used; later calls return the cached control unchanged,
	/// whatever height they pass.
	/// </summary>
	public Control GetElementControl(int height) =>
		_elementControl ??= CreateAndConfigureElementControl(height);

	private Control CreateAndConfigureElementControl(int height)
	{
		var control = CreateElementControl();
		control.Anchor = AnchorStyles.None;
		control.AutoSize = true;
		control.MaximumSize = new Size(ControlWidth, height);
		return control;
	}

	private Control CreateElementControl()
	{
		// With no elements at all, a standalone "none" label replaces the whole table.
		if (!ElementsManager.AreThereAnyElements())
		{
			return GuiUtils.GetNoneLabel();
		}

		// With one column, each added control fills the next row, so the order of the Add calls
		// sets the visual order.
		TableLayoutPanel elementsPanel = new() { ColumnCount = 1 };
		elementsPanel.RowStyles.Clear();

		if (ElementsManager.ForcedElements.Count != 0)
		{
			elementsPanel.RowStyles.Add(new RowStyle(SizeType.AutoSize));
			elementsPanel.Controls.Add(PrepareForcedElementsLabel());
		}

		foreach (var choiceManager in _elementChoiceManagers)
		{
			elementsPanel.RowStyles.Add(new RowStyle(SizeType.AutoSize));
			elementsPanel.Controls.Add(choiceManager.ElementSetPanel);
		}

		// Runs after the choice rows, so subclass rows always appear below them.
		HandleAdditionalElements(elementsPanel);

		return elementsPanel;
	}

	private Label PrepareForcedElementsLabel()
	{
		var forcedElementsLabel =
			GuiUtils.GetNoneAnchorLabel(
				string.Join(", ", ElementsManager.ForcedElements.Select<Element, string>(static e => e.ToString()!)));
		// Caps the forced-elements label so a long comma-joined list wraps within a fixed box.
		forcedElementsLabel.MaximumSize = new Size(400, 70);
		return forcedElementsLabel;
	}

	protected virtual void HandleAdditionalElements(TableLayoutPanel elementsPanel) { }
}
