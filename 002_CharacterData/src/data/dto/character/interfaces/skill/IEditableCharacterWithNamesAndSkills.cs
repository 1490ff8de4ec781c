/*
 * Joins named readable skills with editable skills. SkillDto is invariant and must be both
 * editable and named.
 */
using CharacterData.data.dto.skill;

namespace CharacterData.data.dto.character.interfaces.skill;

public interface IEditableCharacterWithNamesAndSkills<SkillDto> : ICharacterWithNamesAndReadableSkills<SkillDto>, ICharacterWithEditableSkills<SkillDto>
    where SkillDto : ICharacterSkill, IReadOnlyCharacterSkillWithName
{
}
