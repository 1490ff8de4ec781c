/*
 * Declares a SavingMapping between the CharacterSkill DTO and CharacterSkillEntity, adding no
 * settings of its own.
 */
using CharacterData.data.entities;
using CharacterData.data.mappings;
using CharacterManagementData.data.dto.skill;

namespace CharacterManagementData.data.mappings;

public class CharacterSkillMapping: SavingMapping<CharacterSkill, CharacterSkillEntity>
{
}
