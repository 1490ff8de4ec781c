/*
 * Read-only, identified characteristic plan that exposes its XP, priority, comment and update
 * number.
 */
using CharacterData.data;
using CharacterData.data.dto;

namespace CharacterManagementData.data.plans.characteristic;

public interface IReadOnlyCharacteristicPlan : IDtoWithId
{
	int Xp { get; }
	int Priority { get; }
	string Comment { get; }
	int UpdateNumber { get; }
}
