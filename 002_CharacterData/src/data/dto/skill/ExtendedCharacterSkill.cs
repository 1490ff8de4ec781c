/*
 * Pairs a catalogue StandaloneSkill with one character's Rank, MinimumRank and optional
 * Speciality. Name, type and specialist flag are read through to the wrapped skill and skipped in
 * JSON, so serialized output carries SkillId and the per-character values. The sealed non-generic
 * subclass adds entity linking and Clone, which copies the Rank and MinimumRank that the copy
 * constructor leaves at zero.
 */
using CharacterData.data.entities;
using CharacterData.data.enums;
using GenericServices;
using System.Text.Json.Serialization;

namespace CharacterData.data.dto.skill;

public class ExtendedCharacterSkill<TStandaloneSkill> : DtoWithId, ICharacterSkill, IReadOnlyCharacterSkillWithName, IElementWithSpeciality, IEquatable<ExtendedCharacterSkill<TStandaloneSkill>>
	where TStandaloneSkill : StandaloneSkill
{
	public ExtendedCharacterSkill(TStandaloneSkill skill, string? speciality = null)
	{
		StandaloneSkill = skill;
		Speciality = speciality;
	}

	/// <summary>
	/// Passing null keeps the original speciality, so this constructor cannot clear one. The
	/// wrapped skill reference is shared, and Rank and MinimumRank start at 0.
	/// </summary>
	public ExtendedCharacterSkill(ExtendedCharacterSkill<TStandaloneSkill> original, string? speciality = null)
		: this(original.StandaloneSkill, speciality ?? original.Speciality) { }

	[JsonIgnore]
	public TStandaloneSkill StandaloneSkill { get; }

	public long SkillId => StandaloneSkill.Id;
	public int Rank { get; set; }
	public int MinimumRank { get; set; }
	public string? Speciality { get; init; }
	[JsonIgnore]
	public bool IsBought => Rank > 0;

	[JsonIgnore]
	public string Name => StandaloneSkill.Name;
	[JsonIgnore]
	public SkillType Type => StandaloneSkill.Type;
	[JsonIgnore]
	public bool IsSpecialist => StandaloneSkill.IsSpecialist;
	[JsonIgnore]
	public string Label => Speciality is null ? Name : $"{Name} ({Speciality})";

	/// <summary>
	/// Interface callers get an empty string instead of null when there is no speciality.
	/// </summary>
	string IElementWithSpeciality.Speciality => Speciality ?? string.Empty;

	#region Methods overhead
	/// <summary>
	/// Equality also needs equal Rank and MinimumRank, but the hash uses only skill and speciality,
	/// so equal objects still hash alike.
	/// </summary>
	public bool Equals(ExtendedCharacterSkill<TStandaloneSkill>? other)
		=> other is not null && StandaloneSkill.Equals(other.StandaloneSkill) && Speciality == other.Speciality
		   && Rank == other.Rank && MinimumRank == other.MinimumRank;
	public override bool Equals(object? other) => other == this || Equals(other as ExtendedCharacterSkill<TStandaloneSkill>);
	public override int GetHashCode() => HashCode.Combine(StandaloneSkill, Speciality);

	public override string ToString() => Label;
	#endregion
}

public sealed class ExtendedCharacterSkill : ExtendedCharacterSkill<StandaloneSkill>, ILinkToEntity<CharacterSkillEntity>, ICloneable
{
	public ExtendedCharacterSkill(StandaloneSkill skill, string? speciality = null) : base(skill, speciality) { }

	public ExtendedCharacterSkill(ExtendedCharacterSkill original, string? speciality = null) : base(original, speciality) { }

	public object Clone() => new ExtendedCharacterSkill(this) { Rank = Rank, MinimumRank = MinimumRank };
}
