/*
 * Read-only character power that also exposes its planned upgrades in order.
 */
using CharacterData.data.dto.power;
using CharacterManagementData.data.plans.power;

namespace CharacterManagementData.data.dto.power;

public interface IReadOnlyCharacterPowerWithPlans : IReadOnlyCharacterPower
{
    IReadOnlyList<IReadOnlyPowerPlan> Plans { get; }
}
