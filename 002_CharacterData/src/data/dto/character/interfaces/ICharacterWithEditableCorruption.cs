/*
 * Makes the readable Corruption value settable by redeclaring it with a setter.
 */
namespace CharacterData.data.dto.character.interfaces;

public interface ICharacterWithEditableCorruption : ICharacterWithReadableCorruption {
    new int Corruption { get; set; }
}
