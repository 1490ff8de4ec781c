/*
 * Read-only access to a character's Corruption value.
 */
namespace CharacterData.data.dto.character.interfaces;

public interface ICharacterWithReadableCorruption {
    int Corruption { get; }
}
