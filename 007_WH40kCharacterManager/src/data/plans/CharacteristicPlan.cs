/*
 * Wraps a planned upgrade of one ExtendedCharacterCharacteristic, either restored from a
 * CharacteristicPlanEntity or built directly, and hands performing and removing it to that
 * characteristic's UpdateHandler. Removal is requested through TryToRemove. HandleRemoval then
 * drops the plan from the characteristic's Plans, notifies the handler and raises PlanRemoved, in
 * that order.
 */
using GenericServices;
using CharacterData.data.entities.plan;
using CharacterManagementData.data.plans.characteristic;
using CharacterManagementData.logic;
using WH40kCharacterManager.data.dto;

namespace WH40kCharacterManager.data.plans;

public sealed class CharacteristicPlan : CharacterManagementData.data.plans.characteristic.CharacteristicPlan, IPlan,
	IEquatable<CharacteristicPlan>, ILinkToEntity<CharacteristicPlanEntity>
{
	 private readonly ExtendedCharacterCharacteristic _characteristicToUpdate;

	 public CharacteristicPlan(ExtendedCharacterCharacteristic characteristicToUpdate, int xp, int priority,
		 int updateNumber) : base(xp, priority, updateNumber) =>
		 _characteristicToUpdate = characteristicToUpdate;

	 /// <summary>
	 /// Restores a stored plan: XP, priority and update number come from the entity, then its id
	 /// and comment are copied over.
	 /// </summary>
	 public CharacteristicPlan(CharacteristicPlanEntity planEntity, ExtendedCharacterCharacteristic characteristicToUpdate) : this(
		 characteristicToUpdate, planEntity.xp, planEntity.priority, planEntity.updateNumber)
	 {
		 Id = planEntity.id;
		 Comment = planEntity.comment;
	 }

	 public event HandlePlanRemoved? PlanRemoved;

	 /// <summary>
	 /// A plan is possible only when the character has enough XP and it is the very next update:
	 /// with 2 updates done, UpdateNumber 3 passes while 4 waits.
	 /// </summary>
	 public bool CheckIfPossible(IRequirementsDataSource requirementsDataSource)
	 {
		 if (requirementsDataSource.Character.XpToSpend < Xp)
			return false;

		 return UpdateNumber - _characteristicToUpdate.HowManyUpdates == 1;
	 }

	 public void Perform() => _characteristicToUpdate.UpdateHandler.UpgradeFromPlan();

	 public void HandleRemoval()
	 {
		 _characteristicToUpdate.Plans.Remove(this);
		 _characteristicToUpdate.UpdateHandler.HandlePlanRemoved();

		 PlanRemoved?.Invoke(this);
	 }

	 public bool TryToRemove() => _characteristicToUpdate.UpdateHandler.TryToRemovePlan(this);

	 public string? GetRequirementsDescription() => null;

	 public override object Clone() => new CharacteristicPlan(_characteristicToUpdate, Xp, Priority, UpdateNumber)
	 {
		 Comment = Comment
	 };

	 /// <summary>
	 /// Two plans are equal when the base comparison holds and they target characteristics of the
	 /// same Type; GetHashCode mixes the same two parts.
	 /// </summary>
	 public bool Equals(CharacteristicPlan? other)
	 {
		 if (!base.Equals(other))
			return false;

		 return _characteristicToUpdate.Type.Equals(other._characteristicToUpdate.Type);
	 }

	 public override bool Equals(object? obj) => ReferenceEquals(this, obj) || Equals(obj as CharacteristicPlan);

	 public override int GetHashCode() => (base.GetHashCode(), _characteristicToUpdate.Type).GetHashCode();

	 public override string ToString() => $"{_characteristicToUpdate.Name} (update No. {UpdateNumber})";

	 string IPlan.GetLabel() => base.GetLabel();
}
