/*
 * Read-only description of a power, holding a name, an XP value, an IsMultiple flag, brief and
 * full descriptions, a discipline and the names of its power sets. Values use private init
 * accessors; PowerId and Label just repeat Id and Name.
 */
using CharacterData.data.entities.power;
using GenericServices;
using System.ComponentModel;
using System.Text.Json.Serialization;

namespace CharacterData.data.dto.power;

public class StandalonePower : DtoWithId, IPowerFullInfo, IElementWithLabel, IEquatable<StandalonePower>, ILinkToEntity<PowerEntity>
{
	/// <summary>
	/// Copies the set names into a new list and wraps it read-only, so later changes to the passed
	/// collection do not show here. The set names are not serialized.
	/// </summary>
	public StandalonePower(IReadOnlyCollection<PowerSet> sets)
	{
		SetNames = sets.Select(s => s.Name).ToList().AsReadOnly();
	}

	[ReadOnly(true)]
	public string Name { get; private init; } = null!;
	[ReadOnly(true)]
	public int Xp { get; private init; }
	[ReadOnly(true)]
	public bool IsMultiple { get; private init; }
	[ReadOnly(true)]
	public string BriefDescription { get; private init; } = string.Empty;
	[ReadOnly(true)]
	public string FullDescription { get; private init; } = string.Empty;
	[ReadOnly(true)]
	public string Discipline { get; private init; } = string.Empty;
	[JsonIgnore]
	public IReadOnlyCollection<string> SetNames { get; }
	[JsonIgnore]
	public long PowerId => Id;
	[JsonIgnore]
	public string Label => Name;

	#region Methods overhead
	/// <summary>
	/// Equal when both Id and Name match; the hash combines the same two values.
	/// </summary>
	public bool Equals(StandalonePower? other) => other is not null && Id == other.Id && Name == other.Name;
	public override bool Equals(object? other) => other == this || Equals(other as StandalonePower);
	public override int GetHashCode() => HashCode.Combine(Id, Name);

	public override string ToString() => Label;
	#endregion
}
