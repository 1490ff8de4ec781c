/*
 * Collects what a character is to receive: forced elements, groups of alternatives to pick from,
 * and, in the specialist variant, elements with a speciality.
 */
namespace CharacterManagementData.logic.common;

using CharacterData.data;

public class ElementsToReceiveManager<Element> where Element : IElementWithLabel
{
    public List<Element> ForcedElements { get; } = [];

    /// <summary>
    /// Each array is one group of alternatives; the limit defaults to 1 and nothing in these
    /// classes enforces it.
    /// </summary>
    public List<Element[]> ChoiceElements { get; } = [];
    public int ChoiceElementsLimit { get; set; } = 1;

    public virtual bool AreThereAnyElements()
        => ChoiceElements.Count > 0 || ForcedElements.Count > 0;
}

public sealed class SpecialistElementsToReceiveManager<Element> : ElementsToReceiveManager<Element> where Element : IElementWithSpeciality
{
    public List<Element> SpecialityElements { get; } = [];

    /// <summary>
    /// The specialist variant also counts speciality elements as something to receive.
    /// </summary>
    public override bool AreThereAnyElements()
        => base.AreThereAnyElements() || SpecialityElements.Count > 0;
}
