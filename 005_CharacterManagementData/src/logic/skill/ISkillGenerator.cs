/*
 * Skill handling during creation. It generates skills for a character using the creation step
 * storage and adds a single extended skill to a character. It also turns skill base data into an
 * extended skill.
 */
using CharacterData.data.dto.character.interfaces.skill;
using CharacterData.data.dto.skill;
using CharacterManagementData.data.dto.choiceResult;
using CharacterManagementData.logic.creation.step;

namespace CharacterManagementData.logic.skill;

public interface ISkillGenerator
{
	void AddSkillToCharacter(
		ExtendedCharacterSkill skill,
		IEditableCharacterWithNamesAndSkills<ExtendedCharacterSkill> character);

	void Generate(IEditableCharacterWithNamesAndSkills<ExtendedCharacterSkill> character,
		ICreationStepsStorage creationStepsStorage);
	ExtendedCharacterSkill GetSkillByBaseData(SkillBaseData divinationSkillData);
}
