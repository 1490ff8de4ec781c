/*
 * Describes one catalogue trait by its display name, deriving its TraitType from a fixed two-way
 * table between enum values and display names. The constructor parses the name, so an unknown name
 * throws. Equality and hashing rest on the name. Description and the multiple flag can be set only
 * at initialization, and JSON skips the type and the TraitId alias.
 */
using CharacterData.data.entities;
using CharacterData.data.enums;
using GenericServices;
using System.Collections.Frozen;
using System.ComponentModel;
using System.Text.Json.Serialization;

namespace CharacterData.data.dto.trait;

public class StandaloneTrait : DtoWithId, IElementWithLabel, IEquatable<StandaloneTrait>, ILinkToEntity<TraitEntity>
{
	/// <summary>
	/// The name must match a label exactly, including case and punctuation. For example, "But It's
	/// Dark in Dere" maps to BUT_IT_DARK_IN_DERE, while any name outside the table throws
	/// ArgumentOutOfRangeException.
	/// </summary>
	public StandaloneTrait(string name)
	{
		Name = name;
		Type = ParseTraitName(name);
	}

	#region Constants for trait names
	/// <summary>
	/// Labels must be unique, since the reverse table below is built from them and a duplicate
	/// would throw while the type initializes.
	/// </summary>
	public static IReadOnlyDictionary<TraitType, string> TraitDictionary { get; } = new Dictionary<TraitType, string>
	{
		[TraitType.UNKNOWN] = "Unknown",
		[TraitType.AMPHIBIOUS] = "Amphibious",
		[TraitType.AND_THEY_SHALL_KNOW_NO_FEAR] = "And They Shall Know No Fear",
		[TraitType.AUTO_STABILIZED] = "Auto Stabilized",
		[TraitType.BLIND] = "Blind",
		[TraitType.BRUTAL_CHARGE] = "Brutal Charge",
		[TraitType.BUT_IT_DARK_IN_DERE] = "But It's Dark in Dere",
		[TraitType.CLUMSY] = "Clumsy",
		[TraitType.CRAWLER] = "Crawler",
		[TraitType.DAEMONIC] = "Daemonic",
		[TraitType.DARK_SIGHT] = "Dark Sight",
		[TraitType.DEADLY_NATURAL_WEAPONS] = "Deadly Natural Weapons",
		[TraitType.FEAR] = "Fear",
		[TraitType.FLYER] = "Flyer",
		[TraitType.FROM_BEYOND] = "From Beyond",
		[TraitType.MECHANICUS_IMPLANTS] = "Mechanicus Implants",
		[TraitType.MULTIPLE_ARMS] = "Multiple Arms",
		[TraitType.NATURAL_ARMOUR] = "Natural Armour",
		[TraitType.NATURAL_WEAPONS] = "Natural Weapons",
		[TraitType.QUADRUPED] = "Quadruped",
		[TraitType.REGENERATION] = "Regeneration",
		[TraitType.SANCTIONED] = "Sanctioned",
		[TraitType.SIZE] = "Size",
		[TraitType.SONAR_SENSE] = "Sonar Sense",
		[TraitType.SOUL_BOUND] = "Soul Bound",
		[TraitType.SPACE_MARINES_IMPLANTS] = "Space Marines Implants",
		[TraitType.STURDY] = "Sturdy",
		[TraitType.TOXIC] = "Toxic",
		[TraitType.UNNATURAL_AGILITY] = "Unnatural Agility",
		[TraitType.UNNATURAL_SENSES] = "Unnatural Senses",
		[TraitType.UNNATURAL_STRENGTH] = "Unnatural Strength",
		[TraitType.UNNATURAL_TOUGHNESS] = "Unnatural Toughness",
		[TraitType.WARP_INSTABILITY] = "Warp Instability",
		[TraitType.BIONICS] = "Bionics",
		[TraitType.BonusWounds] = "Bonus Wounds",
		[TraitType.Chameleonic] = "Chameleonic",
		[TraitType.CumbersomeStature] = "Cumbersome Stature",
		[TraitType.DutyBound] = "Duty Bound",
		[TraitType.FavouriteWeapons] = "Favourite Weapons",
		[TraitType.Forsaken] = "Forsaken",
		[TraitType.HARDY] = "Hardy",
		[TraitType.IMPLANTED] = "Implanted",
		[TraitType.LOW_PROFILE] = "Low Profile",
		[TraitType.MACHINE_LEARNING] = "Machine Learning",
		[TraitType.NonIntegratedPowerSource] = "Non Integrated Power Source",
		[TraitType.OPEN_MINDED] = "Open Minded",
		[TraitType.OUTSIDER] = "Outsider",
		[TraitType.RAMPAGE] = "Rampage",
		[TraitType.RENDING] = "Rending",
		[TraitType.RacialWeaponSkill] = "Racial Weapon Skill",
		[TraitType.RacialWeaponTraining] = "Racial Weapon Training",
		[TraitType.SPECIAL_AMMUNITION] = "Special Ammunition",
		[TraitType.SoundConstitution] = "Sound Constitution",
		[TraitType.SpecialistKnowledge] = "Specialist Knowledge",
		[TraitType.WeaponTraining] = "Weapon Training",
	}.ToFrozenDictionary();

	/// <summary>
	/// This must stay below TraitDictionary, because static initializers run in textual order and
	/// this one reads it. Default string keys make lookups ordinal and case-sensitive.
	/// </summary>
	private static readonly FrozenDictionary<string, TraitType> TypesByName =
		TraitDictionary.ToDictionary(kp => kp.Value, kp => kp.Key).ToFrozenDictionary();

	/// <summary>
	/// Throws rather than returning UNKNOWN for an unmatched name; only the exact label "Unknown"
	/// yields that value.
	/// </summary>
	public static TraitType ParseTraitName(string name)
	{
		if (!TypesByName.TryGetValue(name, out var type))
			throw new ArgumentOutOfRangeException(nameof(name), "Invalid trait name: " + name);
		return type;
	}
	#endregion

	[ReadOnly(true)]
	public string Name { get; }
	[JsonIgnore]
	public TraitType Type { get; }
	[ReadOnly(true)]
	public bool IsMultiple { get; private init; }
	[ReadOnly(true)]
	public string Description { get; private init; } = string.Empty;
	/// <summary>
	/// Alias of Id for the trait interfaces, hidden from JSON.
	/// </summary>
	[JsonIgnore]
	public long TraitId => Id;
	[JsonIgnore]
	public string Label => Name;

	#region Methods overhead
	/// <summary>
	/// Type is derived from Name, so this is in effect a name match. Id is ignored, so equal names
	/// mean equal traits and equal hashes.
	/// </summary>
	public bool Equals(StandaloneTrait? other) => other is not null && Type == other.Type && Name == other.Name;
	public override bool Equals(object? other) => other == this || Equals(other as StandaloneTrait);
	public override int GetHashCode() => Name.GetHashCode();

	public override string ToString() => Label;
	#endregion
}
