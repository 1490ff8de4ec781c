/*
 * Pairs a catalogue StandaloneTalent with one character's HowMany count, MinimumHowMany and
 * optional Speciality. Name, description, tier and flags are read through to the wrapped talent
 * and skipped in JSON. A talent counts as bought once HowMany is above zero. The sealed subclass
 * adds entity linking and Clone, which copies both counts that the copy constructor leaves at
 * zero.
 */
using CharacterData.data.entities.talent;
using GenericServices;
using System.Text.Json.Serialization;

namespace CharacterData.data.dto.talent;

public class ExtendedCharacterTalent<TStandaloneTalent> : DtoWithId, ICharacterTalent, IReadOnlyCharacterTalentWithName, IElementWithSpeciality, IEquatable<ExtendedCharacterTalent<TStandaloneTalent>>
	where TStandaloneTalent : StandaloneTalent
{
	public ExtendedCharacterTalent(TStandaloneTalent talent, string? speciality = null)
	{
		StandaloneTalent = talent;
		Speciality = speciality;
	}

	/// <summary>
	/// A null speciality keeps the original's; the wrapped talent reference is shared and both
	/// counts start at 0.
	/// </summary>
	public ExtendedCharacterTalent(ExtendedCharacterTalent<TStandaloneTalent> original, string? speciality = null)
		: this(original.StandaloneTalent, speciality ?? original.Speciality) { }

	[JsonIgnore]
	public TStandaloneTalent StandaloneTalent { get; }

	public long TalentId => StandaloneTalent.Id;
	public int HowMany { get; set; }
	public int MinimumHowMany { get; set; }
	public string? Speciality { get; init; }
	[JsonIgnore]
	public bool IsBought => HowMany > 0;

	[JsonIgnore]
	public string Name => StandaloneTalent.Name;
	[JsonIgnore]
	public string Description => StandaloneTalent.Description;
	[JsonIgnore]
	public int Tier => StandaloneTalent.Tier;
	[JsonIgnore]
	public bool IsSpecialist => StandaloneTalent.IsSpecialist;
	[JsonIgnore]
	public bool IsMultiple => StandaloneTalent.IsMultiple;
	/// <summary>
	/// Speciality "Plasma" on "Weapon Training" gives "Weapon Training (Plasma)"; a null speciality
	/// gives the bare name.
	/// </summary>
	[JsonIgnore]
	public string Label => Speciality is null ? Name : $"{Name} ({Speciality})";

	string IElementWithSpeciality.Speciality => Speciality ?? string.Empty;

	#region Methods overhead
	/// <summary>
	/// The counts take part in equality, while the hash uses only talent and speciality, which
	/// keeps the hashes of equal objects equal.
	/// </summary>
	public bool Equals(ExtendedCharacterTalent<TStandaloneTalent>? other)
		=> other is not null && StandaloneTalent.Equals(other.StandaloneTalent) && Speciality == other.Speciality
		   && HowMany == other.HowMany && MinimumHowMany == other.MinimumHowMany;
	public override bool Equals(object? other) => other == this || Equals(other as ExtendedCharacterTalent<TStandaloneTalent>);
	public override int GetHashCode() => HashCode.Combine(StandaloneTalent, Speciality);

	/// <summary>
	/// Shows the count only above one: HowMany 3 gives "Label x3", while 0 or 1 gives the label
	/// alone.
	/// </summary>
	public override string ToString() => HowMany > 1 ? $"{Label} x{HowMany}" : Label;
	#endregion
}

public sealed class ExtendedCharacterTalent : ExtendedCharacterTalent<StandaloneTalent>, ILinkToEntity<CharacterTalentEntity>, ICloneable
{
	public ExtendedCharacterTalent(StandaloneTalent talent, string? speciality = null) : base(talent, speciality) { }

	public ExtendedCharacterTalent(ExtendedCharacterTalent original, string? speciality = null) : base(original, speciality) { }

	public object Clone() => new ExtendedCharacterTalent(this) { HowMany = HowMany, MinimumHowMany = MinimumHowMany };
}
