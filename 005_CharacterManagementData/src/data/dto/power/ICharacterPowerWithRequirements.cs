namespace CharacterManagementData.data.dto.power;

public interface ICharacterPowerWithRequirements : IPowerWithRequirements, IReadOnlyCharacterPowerWithPlans
{
}
