/*
 * Gives display text for speciality elements, keeping a fixed prompt string constant.
 */
using CharacterData.data;

namespace WH40kCharacterManager.gui.common.text;

public sealed partial class SpecialistElementTextProvider<Element> : IElementTextProvider<Element> where Element : IElementWithSpeciality
{
	private const string ProvideText = "Provide below";
}
