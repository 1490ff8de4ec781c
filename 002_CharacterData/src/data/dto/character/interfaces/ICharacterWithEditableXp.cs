/*
 * Adds setters to XP to spend and XP spent, plus an optional nullable BackupXp.
 */
namespace CharacterData.data.dto.character.interfaces;

public interface ICharacterWithEditableXp : IReadOnlyCharacterWithXp {
    new int XpToSpend { get; set; }
    new int XpSpent { get; set; }
    int? BackupXp { get; set; }
}
