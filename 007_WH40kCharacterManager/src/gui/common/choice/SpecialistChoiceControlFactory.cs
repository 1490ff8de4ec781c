/*
 * Wraps the base factory's choice manager in a SpecialistChoiceManager when any offered element
 * has an editable speciality, and otherwise returns it unchanged.
 */
using WH40kCharacterManager.gui.common.text;

namespace WH40kCharacterManager.gui.common.choice
{
    public sealed class SpecialistChoiceControlFactory<Element> : ChoiceControlFactory<Element, SpecialistElementTextProvider<Element>>
        where Element : CharacterData.data.IElementWithEditableSpeciality
    {
        public override IChoiceControlManager<Element> GetChoiceControlManager(Element[] elements, int choiceLimit = 1)
        {
            // The base manager is always built first, so the wrapper gets the same elements and
            // choiceLimit.
            var choiceControl = base.GetChoiceControlManager(elements, choiceLimit);
            if (elements.Any(e => e.HasEditableSpeciality))
                return new SpecialistChoiceManager<Element>(choiceControl);

            return choiceControl;
        }
    }
}
