using CharacterData.data.entities;
using CharacterData.data.mappings;
using WH40kCharacterManager.data.dto.skill;

namespace WH40kCharacterManager.data.mappings;

/// <summary>
/// Closes the generic saving mapping over the extended skill DTO and its skill entity, with no
/// added members.
/// </summary>
public sealed class ExtendedCharacterSkillMapping
    : SavingMapping<ExtendedCharacterSkill, CharacterSkillEntity>;
