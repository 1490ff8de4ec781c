/*
 * Read contract for a character's skills: the full list, lookup by id with an optional speciality,
 * and a list query by speciality-group id.
 */
using CharacterData.data.dto.skill;

namespace CharacterData.data.dto.character.interfaces.skill;

public interface ICharacterWithReadableSkills<out SkillDto> where SkillDto : IReadOnlyCharacterSkill
{
    IReadOnlyList<SkillDto> Skills { get; }

    SkillDto GetSkillById(long id, string? speciality = null);

    IReadOnlyList<SkillDto> GetSkillsFromSpecialityGroup(long id);
}
