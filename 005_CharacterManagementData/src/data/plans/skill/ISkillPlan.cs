/*
 * Writable skill plan; it adds no members to the read-only one.
 */
namespace CharacterManagementData.data.plans.skill;

public interface ISkillPlan : IReadOnlySkillPlan
{
}
