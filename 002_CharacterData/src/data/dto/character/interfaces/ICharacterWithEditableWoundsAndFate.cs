/*
 * Redeclares Wounds and Fate with setters on top of the read-only wounds-and-fate contract.
 */
namespace CharacterData.data.dto.character.interfaces;

public interface ICharacterWithEditableWoundsAndFate : IReadOnlyCharacterWithWoundsAndFate {
    new int Wounds { get; set; }
    new int Fate { get; set; }
}
