/*
 * Handles a character's XP and activity during creation, using the creation steps held in the
 * given storage.
 */
using CharacterData.data.dto.character.interfaces;
using CharacterManagementData.logic.creation.step;

namespace CharacterManagementData.logic.creation;

public interface IActivationAndXpGenerator
{
	void HandleActivationAndXp(ICharacterWithEditableXpAndActivity character, ICreationStepsStorage creationStepsStorage);
}
