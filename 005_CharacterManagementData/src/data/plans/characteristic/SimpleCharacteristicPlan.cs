/*
 * Characteristic plan that links to CharacteristicPlanEntity through the GenericServices
 * ILinkToEntity interface and clones together with its update number.
 */
using CharacterData.data.entities.plan;
using GenericServices;

namespace CharacterManagementData.data.plans.characteristic;

public sealed class SimpleCharacteristicPlan : CharacteristicPlan,
	ILinkToEntity<CharacteristicPlanEntity>
{
	public SimpleCharacteristicPlan (int xp, int priority, int updateNumber) : base(xp, priority, updateNumber) {
	}

	public SimpleCharacteristicPlan() {
	}

	public override object Clone () {
		var clone = this.ClonePlan<SimpleCharacteristicPlan>();
		// The update number is set after ClonePlan returns, so the clone shows the same update.
		clone.UpdateNumber = UpdateNumber;
		return clone;
	}

	public override string ToString () => $"update No. {UpdateNumber} (ID: {Id})";
}
