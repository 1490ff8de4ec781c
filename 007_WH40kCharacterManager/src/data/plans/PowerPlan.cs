/*
 * Represents a planned purchase of one ExtendedCharacterPower, whose XP cost is read from the
 * power when the plan is built. CreateNew starts a fresh plan whose comment is the power's full
 * description, while the entity constructor restores a saved one. Performing and removal go to the
 * power's UpdateHandler, and HandleRemoval takes the plan out of the power's Plans before
 * notifying the handler and raising PlanRemoved.
 */
using GenericServices;
using CharacterData.data.entities.plan;
using CharacterManagementData.data.dto.power;
using CharacterManagementData.data.plans.power;
using CharacterManagementData.logic;
using System.Text;
using WH40kCharacterManager.data.dto.power;

namespace WH40kCharacterManager.data.plans;

public sealed class PowerPlan : CharacterManagementData.data.plans.power.PowerPlan, IPlan, IEquatable<PowerPlan>, ILinkToEntity<PowerPlanEntity>
{
	 public PowerPlan(PowerPlanEntity planEntity, ExtendedCharacterPower powerToUpdate) : this(powerToUpdate,
		 planEntity.priority, planEntity.updateNumber)
	 {
		 Id = planEntity.id;
		 Comment = planEntity.comment;
	 }

	 private PowerPlan(ExtendedCharacterPower powerToUpdate, int priority, int updateNumber) : base(
		 powerToUpdate.Xp, priority, updateNumber)
	 {
		 _powerToUpdate = powerToUpdate;
	 }

	 public static PowerPlan CreateNew(ExtendedCharacterPower powerToUpdate, int priority, int updateNumber) => new(
		 powerToUpdate, priority, updateNumber)
	 {
		 Comment = powerToUpdate.FullDescription
	 };

	 public event HandlePlanRemoved? PlanRemoved;

	 public string? GetRequirementsDescription() => _powerToUpdate.GetRequirementsTextWithXp();

	 /// <summary>
	 /// Checked in order: enough XP to spend, then the plan being the next purchase (UpdateNumber
	 /// exactly one above HowMany), then the power's own requirements against the same data source.
	 /// </summary>
	 public bool CheckIfPossible(IRequirementsDataSource requirementsDataSource)
	 {
		 if (requirementsDataSource.Character.XpToSpend < Xp)
			return false;

		 if (UpdateNumber - _powerToUpdate.HowMany != 1)
			return false;

		 return _powerToUpdate.CheckRequirements(requirementsDataSource);
	 }

	 public void Perform() => _powerToUpdate.UpdateHandler.UpgradeFromPlan();

	 public void HandleRemoval()
	 {
		 _powerToUpdate.Plans.Remove(this);
		 _powerToUpdate.UpdateHandler.HandlePlanRemoved();

		 PlanRemoved?.Invoke(this);
	 }

	 public bool TryToRemove() => _powerToUpdate.UpdateHandler.TryToRemovePlan(this);

	 public override object Clone() => new PowerPlan(_powerToUpdate, Priority, UpdateNumber)
	 {
		 Comment = Comment
	 };

	 /// <summary>
	 /// Equality and hashing use the base comparison plus the power's Name.
	 /// </summary>
	 public bool Equals(PowerPlan? other) => base.Equals(other) && _powerToUpdate.Name.Equals(other._powerToUpdate.Name);

	 public override bool Equals(object? obj) => ReferenceEquals(this, obj) || Equals(obj as PowerPlan);

	 public override int GetHashCode() => (base.GetHashCode(), _powerToUpdate.Name).GetHashCode();

	 /// <summary>
	 /// Only repeat purchases get a suffix: UpdateNumber 1 shows just the name, while 2 shows "Name
	 /// (No. 2)".
	 /// </summary>
	 public override string ToString()
	 {
		 var builder = new StringBuilder(_powerToUpdate.Name);

		 if (1 < UpdateNumber)
			builder.Append($" (No. {UpdateNumber})");

		 return builder.ToString();
	 }

	 string IPlan.GetLabel() => base.GetLabel();

	 private readonly ExtendedCharacterPower _powerToUpdate;
}
