/*
 * Binds a rules-level skill to one character, adding that character's plans, rank and update
 * handler. Every character holds its own instance, so Create and Get calls return this instance
 * unless another speciality is requested. Plans are either built from stored entities or
 * deep-copied by Clone; the copy constructor leaves the new list empty. Aptitudes are read through
 * to the underlying standalone skill.
 */
using CharacterData.data.dto;
using CharacterData.data.dto.aptitude;
using CharacterData.data.dto.skill;
using CharacterData.data.entities;
using CharacterData.data.entities.plan;
using CharacterManagementData.data.dto;
using CharacterManagementData.data.dto.skill;
using CharacterManagementData.data.plans.skill;
using CharacterManagementData.logic.skill;
using GenericServices;
using System.Text.Json.Serialization;
using WH40kCharacterManager.data.plans;
using SkillPlan = WH40kCharacterManager.data.plans.SkillPlan;

namespace WH40kCharacterManager.data.dto.skill;

public sealed class ExtendedCharacterSkill : ExtendedCharacterSkill<StandaloneSkill>,
	IDtoWithNamePlansAndSpeciality<SkillPlan>,
	ISkillWithAptitudes,
	IReadOnlyCharacterSkillWithPlans,
	ILinkToEntity<CharacterSkillEntity>,
	IEquatable<ExtendedCharacterSkill>
{
	private ISkillUpdateEventHandler? _updateHandler;
		
	public List<SkillPlan> Plans { get; } = new();

	/// <summary>
	/// The new instance's Plans list starts empty because only the property initializer runs here;
	/// Clone fills it afterwards.
	/// </summary>
	public ExtendedCharacterSkill(ExtendedCharacterSkill original, string? speciality = null)
		: base(original, speciality)
	{
		// Plans don't need to be copied if not cloning the skill because it's the same instance
	}

	public ExtendedCharacterSkill(StandaloneSkill skill, IReadOnlyCollection<SkillPlanEntity> plans, string? speciality = null) : base(skill, speciality)
	{
		// Each plan is built with this instance as its owner.
		Plans = plans.Select(p => new SkillPlan(p, this)).ToList();
	}

	public ExtendedCharacterSkill(StandaloneSkill original, string? speciality = null) : base(original, speciality)
	{ }

	IReadOnlyList<IReadOnlySkillPlan> IReadOnlyCharacterSkillWithPlans.Plans => Plans;

	[JsonIgnore]
	public ISkillUpdateEventHandler UpdateHandler
	{
		get => _updateHandler ?? throw new InvalidOperationException("_updateHandler should be set up");
		// Disposes the old handler, then registers only the plans present now; plans added later
		// need their own registration.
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
	public StandaloneAptitude FirstAptitude => StandaloneSkill.FirstAptitude;

	[JsonIgnore]
	public StandaloneAptitude SecondAptitude => StandaloneSkill.SecondAptitude;

	public bool HasSpeciality => Speciality != null;

	/// <summary>
	/// The speciality argument is ignored, so a different speciality does not produce a different
	/// instance here.
	/// </summary>
	public ExtendedCharacterSkill CreateCharacterSkill(string? speciality = null)
	{
		return this; // we always give back the same instance because each character has its own
	}

	/// <summary>
	/// Only a different, non-null speciality yields a new instance. For example, with Speciality
	/// "A", a request for null or "A" returns this, while a request for "B" returns a copy with
	/// Speciality "B", an empty plan list and no update handler.
	/// </summary>
	public IReadOnlyCharacterSkill GetCharacterSkill(IReadOnlyCharacterSkillAdapter character, string? speciality = null)
	{
		if (speciality == null || speciality == Speciality)
		{
			return this; // this instance is already customized with the required aptitudes
		}

		return new ExtendedCharacterSkill(this, speciality);
	}

	public bool Equals(ExtendedCharacterSkill? other)
	{
		// Order-sensitive plan comparison on top of the base comparison.
		return base.Equals(other) && Plans.SequenceEqual(other.Plans);
	}

	public override bool Equals(object? obj)
	{
		return obj is ExtendedCharacterSkill other && Equals(other);
	}

	public object Clone()
	{
		// Rank and MinimumRank are copied explicitly, and then each plan is cloned, so the copy
		// and the original do not share plans. The update handler is not carried over.
		var newTalent = new ExtendedCharacterSkill(this, Speciality)
		{
			Rank = Rank,
			MinimumRank = MinimumRank
		};
		newTalent.Plans.AddRange(Plans.Select(p => p.Clone() as SkillPlan));
		return newTalent;
	}

	bool IDtoWithNameAndPlans<SkillPlan>.IsBought => IsBought;
}
