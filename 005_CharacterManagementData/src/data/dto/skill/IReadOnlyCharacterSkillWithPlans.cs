/*
 * Read-only character skill that also exposes its planned upgrades in order.
 */
using CharacterData.data.dto.skill;
using CharacterManagementData.data.plans.skill;

namespace CharacterManagementData.data.dto.skill;

public interface IReadOnlyCharacterSkillWithPlans : IReadOnlyCharacterSkill
{
    IReadOnlyList<IReadOnlySkillPlan> Plans { get; }
}
