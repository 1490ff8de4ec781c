/*
 * Read-only access to a character's Name string.
 */
namespace CharacterData.data.dto.character.interfaces;

public interface IReadOnlyCharacterWithName {
    string Name { get; }
}
