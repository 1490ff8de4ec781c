/*
 * Pairs a catalogue StandaloneTrait with one character's optional HowMany and optional
 * CharacteristicId; the other values are read through to the wrapped trait and skipped in JSON.
 * Unlike skills and talents, it is a single non-generic class, and both its copy constructor and
 * Clone carry every per-character value across.
 */
using CharacterData.data.entities;
using CharacterData.data.enums;
using GenericServices;
using System.Text.Json.Serialization;

namespace CharacterData.data.dto.trait;

public class ExtendedCharacterTrait : DtoWithId, ICharacterTrait, IReadOnlyCharacterTraitWithName, IElementWithLabel, ILinkToEntity<CharacterTraitEntity>, IEquatable<ExtendedCharacterTrait>, ICloneable
{
	public ExtendedCharacterTrait(StandaloneTrait trait, int? howMany = null, long? characteristicId = null)
	{
		StandaloneTrait = trait;
		HowMany = howMany;
		CharacteristicId = characteristicId;
	}

	public ExtendedCharacterTrait(ExtendedCharacterTrait original)
		: this(original.StandaloneTrait, original.HowMany, original.CharacteristicId) { }

	[JsonIgnore]
	public StandaloneTrait StandaloneTrait { get; }

	public long TraitId => StandaloneTrait.Id;
	public int? HowMany { get; set; }
	public long? CharacteristicId { get; set; }

	[JsonIgnore]
	public string Name => StandaloneTrait.Name;
	[JsonIgnore]
	public TraitType Type => StandaloneTrait.Type;
	[JsonIgnore]
	public string Description => StandaloneTrait.Description;
	[JsonIgnore]
	public bool IsMultiple => StandaloneTrait.IsMultiple;
	/// <summary>
	/// HowMany 2 on "Unnatural Strength" gives "Unnatural Strength (2)"; a null count gives the
	/// name only.
	/// </summary>
	[JsonIgnore]
	public string Label => HowMany is null ? Name : $"{Name} ({HowMany})";

	#region Methods overhead
	public virtual object Clone() => new ExtendedCharacterTrait(this);

	/// <summary>
	/// All three parts, trait, count and characteristic, take part in both equality and the hash.
	/// </summary>
	public bool Equals(ExtendedCharacterTrait? other)
		=> other is not null && StandaloneTrait.Equals(other.StandaloneTrait) && HowMany == other.HowMany && CharacteristicId == other.CharacteristicId;
	public override bool Equals(object? other) => other == this || Equals(other as ExtendedCharacterTrait);
	public override int GetHashCode() => HashCode.Combine(StandaloneTrait, HowMany, CharacteristicId);

	public override string ToString() => Label;
	#endregion
}
