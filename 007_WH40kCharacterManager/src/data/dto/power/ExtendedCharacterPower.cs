/*
 * Wraps a rules-level power with one character's purchase plans, so that the power, its plans and
 * the handler that reacts to plan changes travel together. Plans come from stored plan entities,
 * are shared with a copy, or are deep-copied by Clone. The update handler must be assigned before
 * it is read, and assigning it registers the plans present at that moment. Requirements and set
 * names are passed through from the underlying standalone power and are not serialized.
 */
using CharacterData.data.dto;
using CharacterData.data.dto.power;
using CharacterData.data.entities.plan;
using CharacterData.data.entities.power;
using CharacterManagementData.data.dto;
using CharacterManagementData.data.dto.power;
using CharacterManagementData.data.plans.power;
using CharacterManagementData.data.powerRequirements;
using GenericServices;
using System.Text.Json.Serialization;
using WH40kCharacterManager.data.plans;
using PowerPlan = WH40kCharacterManager.data.plans.PowerPlan;
using StandalonePower = CharacterManagementData.data.dto.power.StandalonePower;

namespace WH40kCharacterManager.data.dto.power;

public sealed class ExtendedCharacterPower : ExtendedCharacterPower<StandalonePower>,
	IDtoWithNameAndPlans<PowerPlan>,
	ILinkToEntity<CharacterPowerEntity>,
	ICharacterPowerWithRequirements,
	IEquatable<ExtendedCharacterPower>,
	ICloneable
{
	private IPowerUpdateEventHandler? _updateHandler;
		
	public List<PowerPlan> Plans { get; } = new();

	/// <summary>
	/// The copy keeps a reference to the original's list, so adding or removing a plan through
	/// either instance shows in both.
	/// </summary>
	public ExtendedCharacterPower(ExtendedCharacterPower originalPower) : base(originalPower)
	{
		Plans = originalPower.Plans;
	}

	/// <summary>
	/// Used only by Clone, which passes already-cloned plans, so the new instance owns a separate
	/// list.
	/// </summary>
	private ExtendedCharacterPower(ExtendedCharacterPower originalPower, IEnumerable<PowerPlan> plans) : base(originalPower)
	{
		Plans = plans.ToList();
	}

	public ExtendedCharacterPower(StandalonePower power, IReadOnlyCollection<PowerPlanEntity> plans) : base(power)
	{
		// Each plan is built with this instance as its owner, so this constructor cannot share
		// plans with another power.
		Plans = plans.Select(p => new PowerPlan(p, this)).ToList();
	}

	public ExtendedCharacterPower(StandalonePower originalPower) : base(originalPower)
	{ }

	IReadOnlyList<IReadOnlyPowerPlan> IReadOnlyCharacterPowerWithPlans.Plans => Plans;

	[JsonIgnore]
	public IPowerUpdateEventHandler UpdateHandler
	{
		get => _updateHandler ?? throw new InvalidOperationException("_updateHandler should be set up");
		// The previous handler is disposed before the new one is stored. Only the plans in the
		// list at this point are registered, so a plan added later is not registered by this
		// setter.
		set
		{
			_updateHandler?.Dispose();
			_updateHandler = value;
			foreach (var plan in Plans)
			{
				_updateHandler.RegisterPlan(plan);
			}
		}
	}

	[JsonIgnore]
	public IReadOnlyList<IPowerRequirement> Requirements => StandalonePower.Requirements;

	[JsonIgnore]
	public IReadOnlyCollection<string> SetNames => StandalonePower.SetNames;

	public object Clone()
	{
		// Plans are cloned one by one into a new list, so editing the clone's plans leaves this
		// power's plans unchanged. The update handler is not copied, so reading the clone's
		// UpdateHandler throws until one is assigned.
		var newPower = new ExtendedCharacterPower(this, Plans.Select(p => p.Clone() as PowerPlan))
		{
			HowMany = HowMany,
			MinimumHowMany = MinimumHowMany
		};
		return newPower;
	}

	public bool Equals(ExtendedCharacterPower? other)
	{
		// Plans are compared in order, so two powers with the same plans in a different order are
		// not equal.
		return base.Equals(other) && Plans.SequenceEqual(other.Plans);
	}

	public override bool Equals(object? obj)
	{
		return ReferenceEquals(this, obj) ||
			   Equals (obj as ExtendedCharacterPower);
	}
}
