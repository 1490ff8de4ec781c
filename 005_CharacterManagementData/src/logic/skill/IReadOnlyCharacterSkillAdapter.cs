/*
 * Read-only skill lookups on a character: all skills in a speciality group by skill type, or one
 * skill by name.
 */
using CharacterData.data.dto.skill;
using CharacterData.data.enums;

namespace CharacterManagementData.logic.skill;

public interface IReadOnlyCharacterSkillAdapter
{
	IReadOnlyList<IReadOnlyCharacterSkill> GetCharacterSkillsFromSpecialityGroup(SkillType type);
	/// <summary>
	/// Speciality defaults to null when omitted.
	/// </summary>
	IReadOnlyCharacterSkill GetCharacterSkillByName(string name, string speciality = null);
}
