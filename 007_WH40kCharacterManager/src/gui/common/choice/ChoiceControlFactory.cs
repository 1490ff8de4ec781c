/*
 * Chooses the choice control for an element set. Exactly two elements get radio buttons. Otherwise
 * a limit above 1 gets checkboxes and anything else gets a combo box.
 */
using CharacterData.data;
using WH40kCharacterManager.gui.common.text;

namespace WH40kCharacterManager.gui.common.choice;

public class ChoiceControlFactory<Element, TextProvider>
	where Element : IElementWithLabel
	where TextProvider : IElementTextProvider<Element>, new()
{
	private readonly TextProvider _textProvider = new();

	public virtual IChoiceControlManager<Element> GetChoiceControlManager(Element[] elements, int choiceLimit = 1)
	{
		// Checked before the limit, so a two-element set always uses radio buttons, even with a
		// limit of 2; three elements with limit 2 give checkboxes.
		if (2 == elements.Length)
		{
			return new RadioButtonChoiceManager<Element>(elements, _textProvider);
		}

		return choiceLimit > 1 ?
			new CheckBoxChoiceManager<Element>(elements, _textProvider, choiceLimit) :
			new ComboBoxChoiceManager<Element>(elements, _textProvider);
	}
}
