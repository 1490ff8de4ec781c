/*
 * Labelled element that carries a Speciality string and a flag for whether it is specialist.
 */
namespace CharacterData.data;

public interface IElementWithSpeciality : IElementWithLabel {
    string Speciality { get; }
    bool IsSpecialist { get; }
}
