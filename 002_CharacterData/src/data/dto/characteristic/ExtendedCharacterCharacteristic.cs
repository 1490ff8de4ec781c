/*
 * Holds one characteristic as a character has it: a link to the shared StandaloneCharacteristic
 * plus the character's own value and counters. Name, type and label are read through that link.
 * JSON output skips them and the link itself, leaving CharacteristicId and the numbers. Equality
 * checks the linked characteristic and all four numbers, while the hash uses the link alone, so
 * equal objects still hash alike.
 */
using CharacterData.data.entities;
using CharacterData.data.enums;
using GenericServices;
using System.Text.Json.Serialization;

namespace CharacterData.data.dto.characteristic;

public class ExtendedCharacterCharacteristic : DtoWithId, ICharacterCharacteristic, IReadOnlyCharacterCharacteristicWithName, IElementWithLabel, ILinkToEntity<CharacterCharacteristicEntity>, IEquatable<ExtendedCharacterCharacteristic>, ICloneable
{
	public ExtendedCharacterCharacteristic(StandaloneCharacteristic characteristic, int value)
	{
		StandaloneCharacteristic = characteristic;
		Value = value;
	}

	/// <summary>
	/// Copies only the linked characteristic. HowManyUpdates, MinimumValue and EliteBonus start at
	/// 0, and Clone then overwrites them.
	/// </summary>
	public ExtendedCharacterCharacteristic(ExtendedCharacterCharacteristic original, int value)
		: this(original.StandaloneCharacteristic, value) { }

	[JsonIgnore]
	public StandaloneCharacteristic StandaloneCharacteristic { get; }

	public long CharacteristicId => StandaloneCharacteristic.Id;
	public int Value { get; set; }
	public int HowManyUpdates { get; set; }
	public int MinimumValue { get; set; }
	public int EliteBonus { get; set; }
	/// <summary>
	/// True once HowManyUpdates is positive; a count of 0 or a negative count reads as not bought.
	/// </summary>
	[JsonIgnore]
	public bool IsBought => HowManyUpdates > 0;

	[JsonIgnore]
	public string Name => StandaloneCharacteristic.Name;
	[JsonIgnore]
	public CharacteristicType Type => StandaloneCharacteristic.Type;
	[JsonIgnore]
	public string Label => Name;

	#region Methods overhead
	public virtual object Clone() => new ExtendedCharacterCharacteristic(this, Value)
	{
		HowManyUpdates = HowManyUpdates, MinimumValue = MinimumValue, EliteBonus = EliteBonus
	};

	public bool Equals(ExtendedCharacterCharacteristic? other)
		=> other is not null && StandaloneCharacteristic.Equals(other.StandaloneCharacteristic)
		   && (Value, HowManyUpdates, MinimumValue, EliteBonus).Equals((other.Value, other.HowManyUpdates, other.MinimumValue, other.EliteBonus));
	public override bool Equals(object? other) => other == this || Equals(other as ExtendedCharacterCharacteristic);
	public override int GetHashCode() => StandaloneCharacteristic.GetHashCode();

	public override string ToString() => $"{Label}: {Value}";
	#endregion
}
