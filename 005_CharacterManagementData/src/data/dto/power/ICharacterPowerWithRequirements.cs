/*
 * A power readable by name, with plans and purchase requirements.
 */
using CharacterData.data.dto.power;

namespace CharacterManagementData.data.dto.power;

public interface ICharacterPowerWithRequirements : IPowerWithRequirements, IReadOnlyCharacterPowerWithPlans, IReadOnlyCharacterPowerWithName
{
}
