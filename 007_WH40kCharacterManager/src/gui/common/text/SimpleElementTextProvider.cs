/*
 * Shows each element by its Label alone, with no speciality text.
 */
using CharacterData.data;

namespace WH40kCharacterManager.gui.common.text;

public sealed class SimpleElementTextProvider<Element> : IElementTextProvider<Element> where Element : IElementWithLabel
{
	public string Provide(Element element) => element.Label;
}
