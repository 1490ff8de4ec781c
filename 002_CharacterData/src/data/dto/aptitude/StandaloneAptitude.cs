/*
 * Describes one aptitude apart from any character: its name, whether it rests on a characteristic,
 * and an AptitudeType derived from the name at construction. A frozen table maps each AptitudeType
 * to its canonical name, and ParseAptitudeName inverts that table, so the constructor throws for
 * any name not in it. Equality and hashing use only Type, so two instances with the same name are
 * equal even if IsCharacteristicBased differs.
 */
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
		// Type is set once here, keeping Name and Type consistent. An unrecognised name throws at
		// this point, and only the exact text "Unknown" yields AptitudeType.UNKNOWN.
		Type = ParseAptitudeName(name);
		IsCharacteristicBased = isCharacteristicBased;
	}

	#region Constants for aptitude names
	/// <summary>
	/// Every name in this table is distinct, which ParseAptitudeName depends on, because
	/// ToDictionary on the inverted pairs would throw on a duplicate value. Freezing makes the
	/// table immutable once the type is initialised and optimised for lookups.
	/// </summary>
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
		[AptitudeType.ACUTE_SENSES] = "Acute Senses",
		[AptitudeType.ANCIENT_LORE] = "Ancient Lore",
		[AptitudeType.ASSAULT] = "Assault",
		[AptitudeType.AUSPEX_USE] = "Auspex Use",
		[AptitudeType.Academic] = "Academic",
		[AptitudeType.Awareness] = "Awareness",
		[AptitudeType.CODEX_MASTER] = "Codex Master",
		[AptitudeType.CONSTITUTION] = "Constitution",
		[AptitudeType.CONVERSATION] = "Conversation",
		[AptitudeType.COORDINATION] = "Coordination",
		[AptitudeType.Charisma] = "Charisma",
		[AptitudeType.Combat] = "Combat",
		[AptitudeType.Command] = "Command",
		[AptitudeType.Cunning] = "Cunning",
		[AptitudeType.DECEIVE] = "Deceive",
		[AptitudeType.DEXTERITY] = "Dexterity",
		[AptitudeType.DODGE] = "Dodge",
		[AptitudeType.Discipline] = "Discipline",
		[AptitudeType.FEARLESS] = "Fearless",
		[AptitudeType.FIELD_MEDICAE] = "Field Medicae",
		[AptitudeType.GENERAL_CUNNING] = "General Cunning",
		[AptitudeType.GENERAL_DISCIPLINE] = "General Discipline",
		[AptitudeType.GUNNERY] = "Gunnery",
		[AptitudeType.Humanoids] = "Humanoids",
		[AptitudeType.INFLUENCE] = "Influence",
		[AptitudeType.INTEGRATION] = "Integration",
		[AptitudeType.INTIMIDATE] = "Intimidate",
		[AptitudeType.INTUITION] = "Intuition",
		[AptitudeType.LORE] = "Lore",
		[AptitudeType.MEDICAE] = "Medicae",
		[AptitudeType.MELEE] = "Melee",
		[AptitudeType.Mounted] = "Mounted",
		[AptitudeType.OFFENCE_MELEE] = "Offence Melee",
		[AptitudeType.OmniscientTutelage] = "Omniscient Tutelage",
		[AptitudeType.PRESENCE] = "Presence",
		[AptitudeType.PSYGENIC] = "Psygenic",
		[AptitudeType.RANGED] = "Ranged",
		[AptitudeType.RESOLVE] = "Resolve",
		[AptitudeType.RIGHTEOUS_FURY] = "Righteous Fury",
		[AptitudeType.SOCIAL_EMPATHY] = "Social Empathy",
		[AptitudeType.SOCIAL_FELLOWSHIP] = "Social Fellowship",
		[AptitudeType.SOCIAL_INTIMIDATION] = "Social Intimidation",
		[AptitudeType.SUPREME_GRIT] = "Supreme Grit",
		[AptitudeType.SURVIVAL] = "Survival",
		[AptitudeType.Science] = "Science",
		[AptitudeType.Security] = "Security",
		[AptitudeType.Senses] = "Senses",
		[AptitudeType.Sociability] = "Sociability",
		[AptitudeType.SocialAptitudes] = "Social Aptitudes",
		[AptitudeType.TACTICAL] = "Tactical",
		[AptitudeType.TEAMWORK] = "Teamwork",
		[AptitudeType.TECH_USE] = "Tech Use",
		[AptitudeType.TENACITY] = "Tenacity",
		[AptitudeType.Tactics] = "Tactics",
		[AptitudeType.USE_PSYCHIC] = "Use Psychic",
		[AptitudeType.Vigilance] = "Vigilance",
		[AptitudeType.WRATH_OF_THE_EMPEROR] = "Wrath of the Emperor",
		[AptitudeType.Wisdom] = "Wisdom",
	}.ToFrozenDictionary();

	/// <summary>
	/// Rebuilds a name-to-type dictionary from AptitudeDictionary on each call and looks the name
	/// up with the default case-sensitive string comparison. For example, "Weapon Skill" gives
	/// WEAPON_SKILL, while "weapon skill" or "WeaponSkill" throws ArgumentOutOfRangeException. A
	/// null name makes TryGetValue throw ArgumentNullException instead.
	/// </summary>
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
	/// <summary>
	/// Label mirrors Name and, like Type, is left out of JSON; Type can be rebuilt from Name
	/// through ParseAptitudeName.
	/// </summary>
	[JsonIgnore]
	public string Label => Name;
	[JsonIgnore]
	public AptitudeType Type { get; }
	[ReadOnly(true)]
	public bool IsCharacteristicBased { get; }

	#region Methods overhead
	/// <summary>
	/// Compares Type only, which matches equality by name because Type is derived from Name;
	/// GetHashCode hashes the same field, keeping the two consistent.
	/// </summary>
	public bool Equals(StandaloneAptitude? other) => other is null ? false : (Type.Equals(other.Type));
	/// <summary>
	/// Reference equality short-circuits first, and any object that is not a StandaloneAptitude
	/// becomes null in the cast and compares unequal.
	/// </summary>
	public override bool Equals(object? other) => other == this || Equals(other as StandaloneAptitude);
	public override int GetHashCode() => Type.GetHashCode();

	public override string ToString() => Label;
	#endregion
}
