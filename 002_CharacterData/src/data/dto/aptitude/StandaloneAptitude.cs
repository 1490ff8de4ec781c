using CharacterData.data.entities;
using CharacterData.data.enums;
using GenericServices;
using System;
using System.Collections.Frozen;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Text.Json.Serialization;

namespace CharacterData.data.dto.aptitude;

public sealed class StandaloneAptitude : DtoWithId, IElementWithLabel, IEquatable<StandaloneAptitude>, ILinkToEntity<AptitudeEntity> {

	public StandaloneAptitude(
		string name,
		bool isCharacteristicBased
	) {
		Name = name;
		Type = ParseAptitudeName(name);
		IsCharacteristicBased = isCharacteristicBased;
	}

	#region Constants for aptitude names
	public static IReadOnlyDictionary<AptitudeType, string> AptitudeDictionary { get; } = new Dictionary<AptitudeType, string> {
		[AptitudeType.UNKNOWN] = "Unknown",
		[AptitudeType.GENERAL] = "General",
		[AptitudeType.WEAPON_SKILL] = "Weapon Skill",
		[AptitudeType.BALLISTIC_SKILL] = "Ballistic Skill",
		[AptitudeType.STRENGTH] = "Strength",
		[AptitudeType.TOUGHNESS] = "Toughness",
		[AptitudeType.AGILITY] = "Agility",
		[AptitudeType.INTELLIGENCE] = "Intelligence",
		[AptitudeType.PERCEPTION] = "Perception",
		[AptitudeType.WILLPOWER] = "Willpower",
		[AptitudeType.FELLOWSHIP] = "Fellowship",
		[AptitudeType.OFFENCE] = "Offence",
		[AptitudeType.FINESSE] = "Finesse",
		[AptitudeType.DEFENCE] = "Defence",
		[AptitudeType.PSYKER] = "Psyker",
		[AptitudeType.TECH] = "Tech",
		[AptitudeType.KNOWLEDGE] = "Knowledge",
		[AptitudeType.LEADERSHIP] = "Leadership",
		[AptitudeType.FIELDCRAFT] = "Fieldcraft",
		[AptitudeType.SOCIAL] = "Social",
	}.ToFrozenDictionary();

	public static AptitudeType ParseAptitudeName(string name) {
		if (!AptitudeDictionary
				.ToDictionary(kp => kp.Value, kp => kp.Key)
				.TryGetValue(name, out AptitudeType type)
		)
			throw new ArgumentOutOfRangeException(nameof(name), "Invalid aptitude name");
		return type;
	}
	#endregion

	[ReadOnly(true)]
	public string Name { get; }
	[JsonIgnore]
	public string Label => Name;
	[JsonIgnore]
	public AptitudeType Type { get; }
	[ReadOnly(true)]
	public bool IsCharacteristicBased { get; }

	#region Methods overhead
	public bool Equals(StandaloneAptitude? other) => other is null ? false : (Type.Equals(other.Type));
	public override bool Equals(object? other) => other == this || Equals(other as StandaloneAptitude);
	public override int GetHashCode() => Type.GetHashCode();

	public override string ToString() => Label;
	#endregion
}
