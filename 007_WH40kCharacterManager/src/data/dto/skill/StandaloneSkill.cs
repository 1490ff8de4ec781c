/*
 * Represents a skill as defined by the rules, not owned by any character. Create builds a new
 * per-character skill from it, while Get resolves the character's existing skill by name.
 */
using CharacterData.data.dto.aptitude;
using CharacterData.data.dto.skill;
using CharacterData.data.entities;
using CharacterManagementData.data.dto.skill;
using CharacterManagementData.logic.skill;
using GenericServices;
using System.Text.Json.Serialization;

namespace WH40kCharacterManager.data.dto.skill;

public sealed class StandaloneSkill : StandaloneSkillWithAptitudes,
	ISkillWithAptitudes,
	ILinkToEntity<SkillEntity>
{
	private StandaloneSkill(string name) : base(name)
	{
	}

	public string? Speciality { get; }

	/// <summary>
	/// Each call returns a new per-character skill with no plans and no update handler.
	/// </summary>
	public ExtendedCharacterSkill CreateCharacterSkill(string? speciality = null)
	{
		return new ExtendedCharacterSkill(this, speciality);
	}

	public IReadOnlyCharacterSkill GetCharacterSkill(IReadOnlyCharacterSkillAdapter character, string? speciality = null)
	{
		// Delegates to the character adapter, so the result depends on which skills that character
		// already holds.
		return character.GetCharacterSkillByName(Name, speciality);
	}
}
