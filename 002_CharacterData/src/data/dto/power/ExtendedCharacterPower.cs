/*
 * Represents a power a character has by wrapping a StandalonePower, or the subclass given by the
 * type parameter, and adding the character's HowMany and MinimumHowMany counts. Name, XP,
 * descriptions and discipline are read through the wrapped power. JSON skips them and the power
 * itself, so only PowerId and the counts are serialized. The sealed non-generic
 * ExtendedCharacterPower fixes the parameter to StandalonePower and adds the entity link and
 * Clone.
 */
using CharacterData.data.entities.power;
using GenericServices;
using System.Text.Json.Serialization;

namespace CharacterData.data.dto.power;

public class ExtendedCharacterPower<TStandalonePower> : DtoWithId, ICharacterPower, IReadOnlyCharacterPowerWithName, IPowerFullInfo, IElementWithLabel, IEquatable<ExtendedCharacterPower<TStandalonePower>>
	where TStandalonePower : StandalonePower
{
	public ExtendedCharacterPower(TStandalonePower power)
	{
		StandalonePower = power;
	}

	/// <summary>
	/// Copies only the wrapped power. Both counts start at 0, and Clone in the sealed class sets
	/// them afterwards.
	/// </summary>
	public ExtendedCharacterPower(ExtendedCharacterPower<TStandalonePower> original) : this(original.StandalonePower) { }

	[JsonIgnore]
	public TStandalonePower StandalonePower { get; }

	public long PowerId => StandalonePower.Id;
	public int HowMany { get; set; }
	public int MinimumHowMany { get; set; }
	[JsonIgnore]
	public bool IsBought => HowMany > 0;

	[JsonIgnore]
	public string Name => StandalonePower.Name;
	[JsonIgnore]
	public int Xp => StandalonePower.Xp;
	[JsonIgnore]
	public bool IsMultiple => StandalonePower.IsMultiple;
	[JsonIgnore]
	public string BriefDescription => StandalonePower.BriefDescription;
	[JsonIgnore]
	public string FullDescription => StandalonePower.FullDescription;
	[JsonIgnore]
	public string Discipline => StandalonePower.Discipline;
	[JsonIgnore]
	public string Label => Name;

	#region Methods overhead
	/// <summary>
	/// Equality needs the same power and both counts equal, while the hash uses the power alone so
	/// equal objects hash alike.
	/// </summary>
	public bool Equals(ExtendedCharacterPower<TStandalonePower>? other)
		=> other is not null && StandalonePower.Equals(other.StandalonePower) && HowMany == other.HowMany && MinimumHowMany == other.MinimumHowMany;
	public override bool Equals(object? other) => other == this || Equals(other as ExtendedCharacterPower<TStandalonePower>);
	public override int GetHashCode() => StandalonePower.GetHashCode();

	/// <summary>
	/// With HowMany 3 this prints "Label x3"; with 1 or 0 it prints the label alone.
	/// </summary>
	public override string ToString() => HowMany > 1 ? $"{Label} x{HowMany}" : Label;
	#endregion
}

public sealed class ExtendedCharacterPower : ExtendedCharacterPower<StandalonePower>, ILinkToEntity<CharacterPowerEntity>, ICloneable
{
	public ExtendedCharacterPower(StandalonePower power) : base(power) { }

	public ExtendedCharacterPower(ExtendedCharacterPower original) : base(original) { }

	public object Clone() => new ExtendedCharacterPower(this) { HowMany = HowMany, MinimumHowMany = MinimumHowMany };
}
