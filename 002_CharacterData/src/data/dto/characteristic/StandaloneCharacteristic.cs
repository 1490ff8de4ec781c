/*
 * Describes one characteristic by its display name and turns that name into a CharacteristicType
 * through a fixed two-way table. The constructor parses the name, so an instance can only be built
 * for a name that is in the table. Equality and hashing use the type alone.
 */
using CharacterData.data.entities;
using CharacterData.data.enums;
using GenericServices;
using System.Collections.Frozen;
using System.ComponentModel;
using System.Text.Json.Serialization;

namespace CharacterData.data.dto.characteristic;

public class StandaloneCharacteristic : DtoWithId, IElementWithLabel, IEquatable<StandaloneCharacteristic>, ILinkToEntity<CharacteristicEntity>
{
	public StandaloneCharacteristic(string name)
	{
		Name = name;
		Type = ParseCharacteristicName(name);
	}

	#region Constants for characteristic names
	public static IReadOnlyDictionary<CharacteristicType, string> CharacteristicDictionary { get; } = new Dictionary<CharacteristicType, string>
	{
		[CharacteristicType.UNKNOWN] = "Unknown",
		[CharacteristicType.WEAPON_SKILL] = "Weapon Skill",
		[CharacteristicType.BALLISTIC_SKILL] = "Ballistic Skill",
		[CharacteristicType.STRENGTH] = "Strength",
		[CharacteristicType.TOUGHNESS] = "Toughness",
		[CharacteristicType.AGILITY] = "Agility",
		[CharacteristicType.INTELLIGENCE] = "Intelligence",
		[CharacteristicType.PERCEPTION] = "Perception",
		[CharacteristicType.WILLPOWER] = "Willpower",
		[CharacteristicType.FELLOWSHIP] = "Fellowship",
		[CharacteristicType.INFLUENCE] = "Influence",
	}.ToFrozenDictionary();

	/// <summary>
	/// Reverse of CharacteristicDictionary. Building it throws at type initialization if two types
	/// ever share a display name, because ToDictionary rejects duplicate keys.
	/// </summary>
	private static readonly FrozenDictionary<string, CharacteristicType> TypesByName =
		CharacteristicDictionary.ToDictionary(kp => kp.Value, kp => kp.Key).ToFrozenDictionary();

	/// <summary>
	/// Uses an exact, case-sensitive match: "Strength" gives STRENGTH, "strength" throws
	/// ArgumentOutOfRangeException, and "Unknown" is accepted and gives UNKNOWN.
	/// </summary>
	public static CharacteristicType ParseCharacteristicName(string name)
	{
		if (!TypesByName.TryGetValue(name, out var type))
			throw new ArgumentOutOfRangeException(nameof(name), "Invalid characteristic name: " + name);
		return type;
	}

	/// <returns>the type of the characteristic, <see cref="CharacteristicType.UNKNOWN"/> for an unknown name</returns>
	public static CharacteristicType TryParseCharacteristicName(string? name)
		=> name is not null && TypesByName.TryGetValue(name, out var type) ? type : CharacteristicType.UNKNOWN;
	#endregion

	[ReadOnly(true)]
	public string Name { get; }
	[JsonIgnore]
	public CharacteristicType Type { get; }
	[JsonIgnore]
	public string Label => Name;

	#region Methods overhead
	/// <summary>
	/// Two instances with the same type are equal even if their Ids differ, and the hash agrees by
	/// using only Type.
	/// </summary>
	public bool Equals(StandaloneCharacteristic? other) => other is not null && Type == other.Type;
	public override bool Equals(object? other) => other == this || Equals(other as StandaloneCharacteristic);
	public override int GetHashCode() => Type.GetHashCode();

	public override string ToString() => Label;
	#endregion
}
