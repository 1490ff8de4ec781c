/*
 * Talent handling during creation. GenerateWithDuplicates and HandleDuplicates are separate calls.
 * HandleDuplicates needs a character with fully editable talents, not just one with names and
 * talents. Single talents can also be added, or built from talent base data.
 */
using CharacterData.data.dto.character.interfaces.talent;
using CharacterData.data.dto.talent;
using CharacterManagementData.data.dto.character;
using CharacterManagementData.data.dto.choiceResult;
using CharacterManagementData.logic.creation.step;

namespace CharacterManagementData.logic.talent;

public interface ITalentGenerator
{
	void AddTalentToCharacter(
		ExtendedCharacterTalent talent, 
		IEditableCharacterWithNamesAndTalents<ExtendedCharacterTalent> character);
	
	void GenerateWithDuplicates(IEditableCharacterWithNamesAndTalents<ExtendedCharacterTalent> character, 
		ICreationStepsStorage creationStepsStorage);
	ExtendedCharacterTalent GetTalentByBaseData(TalentBaseData baseData);
	void HandleDuplicates(ICharacterWithNamesAndFullyEditableTalents<ExtendedCharacterTalent> character);
}
