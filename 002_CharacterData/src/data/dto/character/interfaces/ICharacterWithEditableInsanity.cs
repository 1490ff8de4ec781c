/*
 * Contract for characters whose Insanity value can be both read and set.
 */
namespace CharacterData.data.dto.character.interfaces;

public interface ICharacterWithEditableInsanity {
    int Insanity { get; set; }
}
