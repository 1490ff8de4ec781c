/*
 * A skill whose XP cost comes from two mandatory aptitudes.
 */
using CharacterData.data.dto.skill;

namespace CharacterManagementData.data.dto.skill;

public interface ISkillWithAptitudes : IAdvanceWithMandatoryAptitudes, ISkill
{
}
