/*
 * Read-only character talent that also exposes its planned upgrades in order.
 */
using CharacterData.data.dto.talent;
using CharacterManagementData.data.plans.talent;

namespace CharacterManagementData.data.dto.talent;

public interface IReadOnlyCharacterTalentWithPlans : IReadOnlyCharacterTalent
{
    IReadOnlyList<IReadOnlyTalentPlan> Plans { get; }
}
