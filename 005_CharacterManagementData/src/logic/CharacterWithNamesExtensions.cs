using CharacterData.data.dto.character.interfaces;
using CharacterData.data.dto.character.interfaces.characteristic;
using CharacterData.data.dto.character.interfaces.skill;
using CharacterData.data.dto.character.interfaces.talent;
using CharacterData.data.dto.characteristic;
using CharacterData.data.dto.skill;
using CharacterData.data.dto.talent;
using CharacterData.data.enums;
using CharacterData.exception;

namespace CharacterManagementData.logic;

/// <summary>
/// Finds a character's characteristics, skills and talents by type or name.
/// </summary>
public static class CharacterWithNamesExtensions
{
    public static CharacteristicDto GetCharacteristicByType<CharacteristicDto>(
        this ICharacterWithNamesAndReadableCharacteristics<CharacteristicDto> character, CharacteristicType type)
        where CharacteristicDto : IReadOnlyCharacterCharacteristicWithName
        => character.Characteristics.SingleOrDefault(c => c.Type == type)
           ?? throw new CharacterLacksCharacteristicException(type, (character as IReadOnlyCharacterWithName)?.Name ?? string.Empty);

    public static SkillDto? GetSkillByName<SkillDto>(
        this ICharacterWithNamesAndReadableSkills<SkillDto> character, string name, string? speciality = null)
        where SkillDto : IReadOnlyCharacterSkillWithName
        => character.Skills.SingleOrDefault(s => s.Name == name && s.Speciality == speciality);

    public static IReadOnlyList<SkillDto> GetSkillsFromSpecialityGroup<SkillDto>(
        this ICharacterWithNamesAndReadableSkills<SkillDto> character, SkillType type)
        where SkillDto : IReadOnlyCharacterSkillWithName
        => character.Skills.Where(s => s.Type == type).ToList();

    public static TalentDto? GetTalentByName<TalentDto>(
        this ICharacterWithNamesAndReadableTalents<TalentDto> character, string name, string? speciality = null)
        where TalentDto : IReadOnlyCharacterTalentWithName
        => character.Talents.SingleOrDefault(t => t.Name == name && t.Speciality == speciality);

    public static IReadOnlyList<TalentDto> GetTalentsFromSpecialityGroup<TalentDto>(
        this ICharacterWithNamesAndReadableTalents<TalentDto> character, string name)
        where TalentDto : IReadOnlyCharacterTalentWithName
        => character.Talents.Where(t => t.Name == name).ToList();
}
