using CharacterManagementData.data.powerRequirements;

namespace CharacterManagementData.data.dto.power;

/// <summary>
/// A power of a character, with its plans, requirements and the power sets it belongs to.
/// </summary>
public interface ICharacterPowerWithRequirements : IReadOnlyCharacterPowerWithPlans
{
    IReadOnlyList<IPowerRequirement> Requirements { get; }

    IReadOnlyCollection<string> SetNames { get; }
}
