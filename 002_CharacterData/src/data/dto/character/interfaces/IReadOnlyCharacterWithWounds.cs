/*
 * Read-only access to a character's Wounds value.
 */
namespace CharacterData.data.dto.character.interfaces;

public interface IReadOnlyCharacterWithWounds {
    int Wounds { get; }
}
