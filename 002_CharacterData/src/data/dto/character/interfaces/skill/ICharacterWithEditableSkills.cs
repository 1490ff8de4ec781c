/*
 * Adds skill insertion to the readable skill contract; SkillDto must be the settable
 * ICharacterSkill, not just the read-only form.
 */
using CharacterData.data.dto.skill;

namespace CharacterData.data.dto.character.interfaces.skill;

public interface ICharacterWithEditableSkills<SkillDto>: ICharacterWithReadableSkills<SkillDto> 
    where SkillDto : ICharacterSkill
{
    void AddSkill(SkillDto skill);
}
