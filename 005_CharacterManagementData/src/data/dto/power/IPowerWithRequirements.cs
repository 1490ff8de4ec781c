/*
 * Adds set names and ordered purchase requirements to the full power data.
 */
using CharacterData.data.dto.power;
using CharacterManagementData.data.powerRequirements;

namespace CharacterManagementData.data.dto.power;

public interface IPowerWithRequirements : IPowerFullInfo
{
    IReadOnlyCollection<string> SetNames { get; }

    IReadOnlyList<IPowerRequirement> Requirements { get; }
}
