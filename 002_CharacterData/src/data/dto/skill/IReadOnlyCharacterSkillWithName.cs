/*
 * Skill entry extended with its name, its SkillType and whether it is specialist.
 */
using CharacterData.data.enums;

namespace CharacterData.data.dto.skill;

public interface IReadOnlyCharacterSkillWithName : IReadOnlyCharacterSkill
{
    public string Name { get; }
    public SkillType Type { get; }
    public bool IsSpecialist { get; }
}
