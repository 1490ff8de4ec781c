/*
 * Adds the character's name to readable skills and declares no members of its own.
 */
using CharacterData.data.dto.skill;

namespace CharacterData.data.dto.character.interfaces.skill;

public interface ICharacterWithNamesAndReadableSkills<out SkillDto> : ICharacterWithReadableSkills<SkillDto>, IReadOnlyCharacterWithName
    where SkillDto : IReadOnlyCharacterSkillWithName
{
}
