/*
 * Catalogue talent whose name, tier, flags and description can be set only during initialization
 * and are marked read-only for property editors. TalentId and Label are JSON-ignored aliases.
 */
using CharacterData.data.entities.talent;
using GenericServices;
using System.ComponentModel;
using System.Text.Json.Serialization;

namespace CharacterData.data.dto.talent;

public class StandaloneTalent : DtoWithId, ITalentFullInfo, IEquatable<StandaloneTalent>, ILinkToEntity<TalentEntity>
{
	[ReadOnly(true)]
	public string Name { get; private init; } = null!;
	[ReadOnly(true)]
	public int Tier { get; private init; }
	[ReadOnly(true)]
	public bool IsSpecialist { get; private init; }
	[ReadOnly(true)]
	public bool IsMultiple { get; private init; }
	[ReadOnly(true)]
	public string Description { get; private init; } = string.Empty;
	[JsonIgnore]
	public long TalentId => Id;
	[JsonIgnore]
	public string Label => Name;

	#region Methods overhead
	/// <summary>
	/// Unlike skills and traits, equality needs both Id and Name to match, and the hash combines
	/// both, so one name under two Ids gives unequal talents.
	/// </summary>
	public bool Equals(StandaloneTalent? other) => other is not null && Id == other.Id && Name == other.Name;
	public override bool Equals(object? other) => other == this || Equals(other as StandaloneTalent);
	public override int GetHashCode() => HashCode.Combine(Id, Name);

	public override string ToString() => Label;
	#endregion
}
