/*
 * Writable talent plan; it adds no members to the read-only one.
 */
namespace CharacterManagementData.data.plans.talent;

public interface ITalentPlan : IReadOnlyTalentPlan
{
}
