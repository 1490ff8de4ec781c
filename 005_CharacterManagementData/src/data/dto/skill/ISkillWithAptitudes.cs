namespace CharacterManagementData.data.dto.skill;

public interface ISkillWithAptitudes : IAdvanceWithMandatoryAptitudes
{
}
