/*
 * Turns a labelled element into display text. Because Element is declared in, a provider for a
 * base type also serves derived elements.
 */
using CharacterData.data;

namespace WH40kCharacterManager.gui.common.text;

public interface IElementTextProvider<in Element>
    where Element : IElementWithLabel
{
    string Provide(Element element);
}
