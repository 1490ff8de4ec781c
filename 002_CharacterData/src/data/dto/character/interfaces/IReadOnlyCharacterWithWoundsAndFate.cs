/*
 * Adds a read-only Fate value to the wounds contract.
 */
namespace CharacterData.data.dto.character.interfaces;

public interface IReadOnlyCharacterWithWoundsAndFate : IReadOnlyCharacterWithWounds {
    int Fate { get; }
}
