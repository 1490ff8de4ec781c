/*
 * Contract for characters whose Notes string can be both read and set.
 */
namespace CharacterData.data.dto.character.interfaces;

public interface ICharacterWithEditableNotes {
    string Notes { get; set; }
}
