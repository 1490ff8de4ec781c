/*
 * Writable power plan; it adds no members to the read-only one.
 */
namespace CharacterManagementData.data.plans.power;

public interface IPowerPlan : IReadOnlyPowerPlan
{
}
