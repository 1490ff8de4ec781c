/*
 * Writable characteristic plan; it adds no members to the read-only one.
 */
namespace CharacterManagementData.data.plans.characteristic;

public interface ICharacteristicPlan : IReadOnlyCharacteristicPlan
{
}
