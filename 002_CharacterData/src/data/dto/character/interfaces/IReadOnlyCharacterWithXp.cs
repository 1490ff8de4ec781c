/*
 * Read-only XP still to spend and XP already spent.
 */
namespace CharacterData.data.dto.character.interfaces;

public interface IReadOnlyCharacterWithXp {
    int XpToSpend { get; }
    int XpSpent { get; }
}
