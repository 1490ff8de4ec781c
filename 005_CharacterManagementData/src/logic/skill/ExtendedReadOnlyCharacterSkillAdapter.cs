/*
 * Lets a character's named, readable skills be used through the read-only skill adapter interface.
 * Both lookups, by name with an optional speciality and by speciality group, go straight to the
 * wrapped character.
 */
using System.Collections.Generic;
using CharacterData.data.dto.character.interfaces.skill;
using CharacterData.data.dto.skill;
using CharacterData.data.enums;

namespace CharacterManagementData.logic.skill;

public sealed class ExtendedReadOnlyCharacterSkillAdapter : IReadOnlyCharacterSkillAdapter
{
    private readonly ICharacterWithNamesAndReadableSkills<IReadOnlyCharacterSkillWithName> _character;

    public ExtendedReadOnlyCharacterSkillAdapter(ICharacterWithNamesAndReadableSkills<IReadOnlyCharacterSkillWithName> character)
    {
        _character = character;
    }

    public IReadOnlyCharacterSkill GetCharacterSkillByName(string name, string? speciality = null)
    {
        // The character's result, including whatever it does for an unknown name, is returned as
        // is.
        return _character.GetSkillByName(name, speciality);
    }

    public IReadOnlyList<IReadOnlyCharacterSkill> GetCharacterSkillsFromSpecialityGroup(SkillType type)
    {
        return _character.GetSkillsFromSpecialityGroup(type);
    }
}
