using CharacterData.data.dto.talent;

namespace CharacterManagementData.logic.talent;

public interface IReadOnlyCharacterTalentAdapter
{
	IReadOnlyCharacterTalent GetCharacterTalentByName(string name, string speciality = null);
	/// <summary>
	/// Groups talents by name, whereas the skill adapter groups skills by SkillType.
	/// </summary>
	IReadOnlyList<IReadOnlyCharacterTalent> GetCharacterTalentsFromSpecialityGroup(string name);
}
