using CharacterData.data.dto.character.interfaces.skill;
using CharacterData.data.dto.character.interfaces.talent;
using CharacterData.data.dto.skill;
using CharacterData.data.dto.talent;
using CharacterData.data.enums;

namespace CharacterManagementData.logic;

/// <summary>
/// Finds the skills of a type and the talents of a name a character has (each speciality of them).
/// </summary>
public static class CharacterWithNamesExtensions
{
    public static IReadOnlyList<SkillDto> GetSkillsFromSpecialityGroup<SkillDto>(
        this ICharacterWithNamesAndReadableSkills<SkillDto> character, SkillType type)
        where SkillDto : IReadOnlyCharacterSkillWithName
        => character.Skills.Where(s => s.Type == type).ToList();

    public static IReadOnlyList<TalentDto> GetTalentsFromSpecialityGroup<TalentDto>(
        this ICharacterWithNamesAndReadableTalents<TalentDto> character, string name)
        where TalentDto : IReadOnlyCharacterTalentWithName
        => character.Talents.Where(t => t.Name == name).ToList();
}
