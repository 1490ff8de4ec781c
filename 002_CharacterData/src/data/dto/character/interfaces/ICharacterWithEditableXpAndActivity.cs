/*
 * Editable XP contract that also allows the character's Active flag to be set.
 */
namespace CharacterData.data.dto.character.interfaces;

public interface ICharacterWithEditableXpAndActivity : ICharacterWithEditableXp {
	bool Active { get; set; }
}
