/*
 * Two skill contracts that do not inherit from each other. Both say whether a skill name is a
 * specialist skill. One lists all skills; the other finds a character's skill by type.
 */
using CharacterData.data.dto.skill;
using CharacterData.data.enums;

namespace CharacterManagementData.io.skill;

public interface ICharacterSkillSource<out SkillDto, out CharacterSkillDto>
	where SkillDto : ISkill
	where CharacterSkillDto : IReadOnlyCharacterSkill
{
	/// <summary>
	/// Speciality defaults to null when omitted.
	/// </summary>
	CharacterSkillDto GetCharacterSkillByType(SkillType type, string speciality = null);
	bool IsSkillSpecialist(string name);
}

public interface ISkillSource<out SkillDto>
	where SkillDto : ISkill
{
	IReadOnlyList<SkillDto> GetAllSkills();
	bool IsSkillSpecialist(string name);
}
