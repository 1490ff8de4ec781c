/*
 * Describes one catalogue skill by its display name, deriving its SkillType from a fixed two-way
 * table between enum values and display names. The constructor parses the name, so an unknown name
 * throws and no instance can hold an unmatched type. Equality and hashing rest on the name, and
 * JSON skips the derived type and the SkillId alias of Id.
 */
using CharacterData.data.entities;
using CharacterData.data.enums;
using GenericServices;
using System.Collections.Frozen;
using System.ComponentModel;
using System.Text.Json.Serialization;

namespace CharacterData.data.dto.skill;

public class StandaloneSkill : DtoWithId, ISkill, IEquatable<StandaloneSkill>, ILinkToEntity<SkillEntity>
{
	public const int MaximumRank = 4;

	/// <summary>
	/// The name must match a table label exactly. For example, "Navigate (Surface)" gives
	/// NAVIGATE_SURFACE, while "navigate (surface)" throws ArgumentOutOfRangeException.
	/// </summary>
	public StandaloneSkill(string name)
	{
		Name = name;
		Type = ParseSkillName(name);
	}

	#region Constants for skill names
	/// <summary>
	/// Each label must stay unique, because the reverse table below is built from these values and
	/// would throw during type initialization on a duplicate.
	/// </summary>
	public static IReadOnlyDictionary<SkillType, string> SkillDictionary { get; } = new Dictionary<SkillType, string>
	{
		[SkillType.NONE] = "None",
		[SkillType.ACROBATICS] = "Acrobatics",
		[SkillType.ATHLETICS] = "Athletics",
		[SkillType.AWARENESS] = "Awareness",
		[SkillType.CHARM] = "Charm",
		[SkillType.COMMAND] = "Command",
		[SkillType.COMMERCE] = "Commerce",
		[SkillType.COMMON_LORE] = "Common Lore",
		[SkillType.DECEIVE] = "Deceive",
		[SkillType.DODGE] = "Dodge",
		[SkillType.FORBIDDEN_LORE] = "Forbidden Lore",
		[SkillType.INQUIRY] = "Inquiry",
		[SkillType.INTERROGATION] = "Interrogation",
		[SkillType.INTIMIDATE] = "Intimidate",
		[SkillType.LINGUISTICS] = "Linguistics",
		[SkillType.LOGIC] = "Logic",
		[SkillType.MEDICAE] = "Medicae",
		[SkillType.NAVIGATE_SURFACE] = "Navigate (Surface)",
		[SkillType.NAVIGATE_STELLAR] = "Navigate (Stellar)",
		[SkillType.NAVIGATE_WARP] = "Navigate (Warp)",
		[SkillType.OPERATE_AERONAUTICA] = "Operate (Aeronautica)",
		[SkillType.OPERATE_SURFACE] = "Operate (Surface)",
		[SkillType.OPERATE_VOIDSHIP] = "Operate (Voidship)",
		[SkillType.PARRY] = "Parry",
		[SkillType.PSYNISCIENCE] = "Psyniscience",
		[SkillType.SCHOLASTIC_LORE] = "Scholastic Lore",
		[SkillType.SCRUTINY] = "Scrutiny",
		[SkillType.SECURITY] = "Security",
		[SkillType.SLEIGHT_OF_HAND] = "Sleight of Hand",
		[SkillType.STEALTH] = "Stealth",
		[SkillType.SURVIVAL] = "Survival",
		[SkillType.TECH_USE] = "Tech-Use",
		[SkillType.TRADE] = "Trade",
		[SkillType.BARTER] = "Barter",
		[SkillType.CA] = "CA",
		[SkillType.CLIMB] = "Climb",
		[SkillType.CODEX] = "Codex",
		[SkillType.COMMON_LORE_TECH] = "Common Lore Tech",
		[SkillType.CONCEAL] = "Conceal",
		[SkillType.Cool] = "Cool",
		[SkillType.DRIVE] = "Drive",
		[SkillType.EVALUATE] = "Evaluate",
		[SkillType.Fieldcraft] = "Fieldcraft",
		[SkillType.INVESTIGATION] = "Investigation",
		[SkillType.KnowledgeSkill] = "Knowledge Skill",
		[SkillType.LIP_READING] = "Lip Reading",
		[SkillType.LORE_ADEPTUS_MINISTRORUM] = "Lore Adeptus Ministrorum",
		[SkillType.Literacy] = "Literacy",
		[SkillType.NAVIGATE] = "Navigate",
		[SkillType.Navigate_Primitive] = "Navigate Primitive",
		[SkillType.OPERATE] = "Operate",
		[SkillType.OUTSIDER] = "Outsider",
		[SkillType.PERCEPTION] = "Perception",
		[SkillType.PERFORMER] = "Performer",
		[SkillType.PILOT] = "Pilot",
		[SkillType.Profession] = "Profession",
		[SkillType.Query] = "Query",
		[SkillType.SECRET_TONGUE] = "Secret Tongue",
		[SkillType.SIGNIFICANT_LORE] = "Significant Lore",
		[SkillType.SLC] = "SLC",
		[SkillType.SPECIALIST] = "Specialist",
		[SkillType.SPECIALIST_WEAPONS] = "Specialist Weapons",
		[SkillType.STREETWISE] = "Streetwise",
		[SkillType.SURVIVALIST] = "Survivalist",
		[SkillType.Shadow] = "Shadow",
		[SkillType.TRACKING] = "Tracking",
		[SkillType.WHIP] = "Whip",
	}.ToFrozenDictionary();

	/// <summary>
	/// Static initializers run in textual order, so this must stay after SkillDictionary, which it
	/// reads. Keys use default ordinal string equality, so lookups are case-sensitive.
	/// </summary>
	private static readonly FrozenDictionary<string, SkillType> TypesByName =
		SkillDictionary.ToDictionary(kp => kp.Value, kp => kp.Key).ToFrozenDictionary();

	/// <summary>
	/// This is a lookup only; the constructor relies on the throw to reject names outside the
	/// table, and the message includes the rejected name.
	/// </summary>
	public static SkillType ParseSkillName(string name)
	{
		if (!TypesByName.TryGetValue(name, out var type))
			throw new ArgumentOutOfRangeException(nameof(name), "Invalid skill name: " + name);
		return type;
	}
	#endregion

	[ReadOnly(true)]
	public string Name { get; }
	[JsonIgnore]
	public SkillType Type { get; }
	[ReadOnly(true)]
	public bool IsSpecialist { get; private init; }
	/// <summary>
	/// Alias of Id for the skill interfaces, hidden from JSON.
	/// </summary>
	[JsonIgnore]
	public long SkillId => Id;
	[JsonIgnore]
	public string Label => Name;

	#region Methods overhead
	/// <summary>
	/// Type follows from Name, so this amounts to a name match. Id is not compared, so two
	/// instances with different Ids but one name are equal and share a hash.
	/// </summary>
	public bool Equals(StandaloneSkill? other) => other is not null && Type == other.Type && Name == other.Name;
	public override bool Equals(object? other) => other == this || Equals(other as StandaloneSkill);
	public override int GetHashCode() => Name.GetHashCode();

	public override string ToString() => Label;
	#endregion
}
