/*
 * Finds a named character's skill by its name and speciality.
 */
using CharacterData.data.dto.skill;

namespace CharacterData.data.dto.character.interfaces.skill;

public static class CharacterWithNamesAndReadableSkillsExtensions
{
    /// <summary>
    /// Returns default when nothing matches. A null speciality matches only skills without one, and
    /// duplicate matches make SingleOrDefault throw.
    /// </summary>
    public static SkillDto? GetSkillByName<SkillDto>(this ICharacterWithNamesAndReadableSkills<SkillDto> character,
        string name, string? speciality = null)
        where SkillDto : IReadOnlyCharacterSkillWithName
        => character.Skills.SingleOrDefault(s => s.Name == name && s.Speciality == speciality);
}
