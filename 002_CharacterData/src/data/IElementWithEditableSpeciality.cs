/*
 * Extends speciality-bearing elements with a settable Speciality and an editability flag.
 */
namespace CharacterData.data;

public interface IElementWithEditableSpeciality : IElementWithSpeciality, IElementWithLabel {
    string Speciality { get; set; }
    bool HasEditableSpeciality { get; }
}
