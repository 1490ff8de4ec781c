/*
 * Manages a table panel of labelled elements that are picked from, returning the chosen ones along
 * with any choice errors. Because Element is declared out, a manager of a derived element type can
 * be used as one of a base type.
 */
using System.Windows.Forms;
using CharacterData.data;

namespace WH40kCharacterManager.gui.common.choice;

public interface IChoiceControlManager<out Element>
    where Element : IElementWithLabel
{
    TableLayoutPanel ElementSetPanel { get; }

    IEnumerable<Element> GetChosenElements();

    IEnumerable<string> ChoiceErrors { get; }

    event EventHandler ChoiceMayBeCompleted;
}
