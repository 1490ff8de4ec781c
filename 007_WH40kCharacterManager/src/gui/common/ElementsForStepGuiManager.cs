/*
 * Specialises the generic receive-elements GUI manager so that element choices are labelled with
 * their plain labels and built by the standard choice-control factory, adding nothing else.
 */
using CharacterData.data;
using CharacterManagementData.logic.common;
using WH40kCharacterManager.gui.common.choice;
using WH40kCharacterManager.gui.common.text;

namespace WH40kCharacterManager.gui.common;

public sealed class ElementsForStepGuiManager<Element> : ElementsToReceiveGuiManager<Element, SimpleElementTextProvider<Element>,
		ChoiceControlFactory<Element, SimpleElementTextProvider<Element>>, ElementsToReceiveManager<Element>>
	where Element : IElementWithLabel
{
	public ElementsForStepGuiManager(ElementsToReceiveManager<Element> elementsForStepManager) : base(elementsForStepManager) { }
}
