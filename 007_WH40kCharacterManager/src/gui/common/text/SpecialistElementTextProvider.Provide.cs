/*
 * Gives an element's label, adding ProvideText in parentheses when the element is specialist and
 * has no speciality set.
 */
namespace WH40kCharacterManager.gui.common.text;

public sealed partial class SpecialistElementTextProvider<Element>
{
	public string Provide(Element element) =>
		element.IsSpecialist && string.IsNullOrEmpty(element.Speciality) ? $"{element.Label} ({ProvideText})" : element.Label;
}
