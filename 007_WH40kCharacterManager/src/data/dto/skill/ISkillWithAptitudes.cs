/*
 * Skill definition with an optional speciality that can create a new character skill or, through
 * an adapter, fetch the character's matching skill.
 */
using CharacterData.data.dto.skill;
using CharacterManagementData.data.dto.character;
using CharacterManagementData.data.dto.skill;
using CharacterManagementData.logic.skill;

namespace WH40kCharacterManager.data.dto.skill;

public interface ISkillWithAptitudes : CharacterManagementData.data.dto.skill.ISkillWithAptitudes, ISkill
{
    string? Speciality { get; }

    ExtendedCharacterSkill CreateCharacterSkill(string? speciality = null);

    IReadOnlyCharacterSkill GetCharacterSkill(IReadOnlyCharacterSkillAdapter character, string? speciality = null);
}
