/*
 * Binds a rules-level talent to one character, adding plans, how-many counts, an update handler
 * and requirement checks. Every character holds its own instance, so Create and Get return this
 * instance unless another speciality is requested. Requirement checks pass this instance's
 * speciality into shared checking logic. The how-many value that is checked depends on whether the
 * talent can be taken more than once and how many times it has been taken. Clone deep-copies the
 * plans; the copy constructor does not.
 */
using CharacterData.data.dto.aptitude;
using CharacterData.data.dto.talent;
using CharacterData.data.entities.plan;
using CharacterData.data.entities.talent;
using CharacterManagementData.data.dto.talent;
using CharacterManagementData.data.plans.talent;
using CharacterManagementData.data.talentRequirements;
using CharacterManagementData.logic;
using CharacterManagementData.logic.talent;
using GenericServices;
using System.Text.Json.Serialization;
using WH40kCharacterManager.data.plans;
using TalentPlan = WH40kCharacterManager.data.plans.TalentPlan;

namespace WH40kCharacterManager.data.dto.talent;

public sealed class ExtendedCharacterTalent : ExtendedCharacterTalent<StandaloneTalent>, 
	ILinkToEntity<CharacterTalentEntity>,
	ICharacterTalentWithRequirements,
	IEquatable<ExtendedCharacterTalent>,
	ICloneable
{
	private ITalentUpdateEventHandler? _updateHandler;
		
	public List<TalentPlan> Plans { get; } = new();

	/// <summary>
	/// The new instance's Plans list stays empty; Clone fills it afterwards.
	/// </summary>
	public ExtendedCharacterTalent(ExtendedCharacterTalent original, string? speciality = null)
		: base(original, speciality)
	{
		// Plans don't need to be copied if not cloning the talent because it's the same instance
	}

	public ExtendedCharacterTalent(StandaloneTalent talent, IReadOnlyCollection<TalentPlanEntity> plans, string? speciality = null)
		: base(talent, speciality)
	{
		Plans = plans.Select(p => new TalentPlan(p, this)).ToList();
	}

	public ExtendedCharacterTalent(StandaloneTalent original, string? speciality = null)
		: base(original, speciality)
	{ }

	IReadOnlyList<IReadOnlyTalentPlan> IReadOnlyCharacterTalentWithPlans.Plans => Plans;

	[JsonIgnore]
	public ITalentUpdateEventHandler UpdateHandler
	{
		get => _updateHandler ?? throw new InvalidOperationException("_updateHandler should be set up");
		// Disposes any previous handler and registers only the plans present now.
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
	public StandaloneAptitude FirstAptitude => StandaloneTalent.FirstAptitude;

	[JsonIgnore]
	public StandaloneAptitude SecondAptitude => StandaloneTalent.SecondAptitude;

	[JsonIgnore]
	public IReadOnlyList<ITalentRequirement> Requirements => ((StandaloneTalentWithRequirements)StandaloneTalent).Requirements;

	/// <summary>
	/// A repeatable talent is checked for its next purchase, and any other talent is checked for
	/// one. For example, a repeatable talent with HowMany 2 is checked for 3, while a
	/// single-purchase talent is always checked for 1.
	/// </summary>
	public int GetStandardHowManyToCheckRequirementsFor()
	{
		return IsMultiple ? HowMany + 1 : 1;
	}

	/// <summary>
	/// Forwards to the overload that also takes a speciality, supplying this instance's speciality.
	/// </summary>
	public bool CheckRequirements(ITalentRequirementsCheckContext requirementsCheckContext)
	{
		return this.CheckRequirements(requirementsCheckContext, Speciality);
	}

	/// <summary>
	/// Supplying Speciality here makes the check use this character's chosen speciality rather than
	/// none.
	/// </summary>
	public bool CheckRequirements(IRequirementsDataSource requirementsDataSource)
	{
		return this.CheckRequirements(requirementsDataSource, Speciality);
	}

	public bool HasSpeciality => Speciality != null;

	public ExtendedCharacterTalent CreateCharacterTalent(string? speciality = null)
	{
		return this; // we always give back the same instance because each character has its own
	}

	/// <summary>
	/// Returns this instance for a null or matching speciality. Any other speciality gets a copy
	/// with empty plans and no update handler.
	/// </summary>
	public IReadOnlyCharacterTalent GetCharacterTalent(IReadOnlyCharacterTalentAdapter character, string? speciality = null)
	{
		if (speciality == null || speciality == Speciality)
		{
			return this; // this instance is already customized with the required aptitudes
		}

		return new ExtendedCharacterTalent(this, speciality);
	}

	public bool Equals(ExtendedCharacterTalent? other)
	{
		// Plans are compared in order on top of the base comparison.
		return base.Equals(other) && Plans.SequenceEqual(other.Plans);
	}

	public override bool Equals(object? obj)
	{
		return obj is ExtendedCharacterTalent other && Equals(other);
	}

	public object Clone()
	{
		// HowMany and MinimumHowMany are copied explicitly, and the plans are cloned into the
		// copy's own list. The update handler is not copied.
		var newTalent = new ExtendedCharacterTalent(this, Speciality)
		{
			HowMany = HowMany,
			MinimumHowMany = MinimumHowMany,
		};
		newTalent.Plans.AddRange(Plans.Select(p => p.Clone() as TalentPlan));
		return newTalent;
	}
}
