/*
 * Read-only description of a mutation, holding text fields, random bounds, an optional wounds
 * bonus and the set it belongs to. It also lists the characteristic changes, granted traits,
 * talent ids and elite advance names. Every property has a private init accessor, so values are
 * fixed once the object is built.
 */
using CharacterData.data.entities.mutation;
using GenericServices;
using System.ComponentModel;
using System.Text.Json.Serialization;

namespace CharacterData.data.dto.mutation;

public sealed class StandaloneMutation : DtoWithId, IElementWithLabel, IEquatable<StandaloneMutation>, ILinkToEntity<MutationEntity>
{
	[ReadOnly(true)]
	public string Name { get; private init; } = null!;
	[ReadOnly(true)]
	public string Description { get; private init; } = string.Empty;
	[ReadOnly(true)]
	public int RandomMinimum { get; private init; }
	[ReadOnly(true)]
	public int RandomMaximum { get; private init; }
	[ReadOnly(true)]
	public int? WoundsBonus { get; private init; }
	[ReadOnly(true)]
	public string Set { get; private init; } = string.Empty;
	/// <summary>
	/// The four lists default to empty collections, not null.
	/// </summary>
	public IReadOnlyList<MutationCharacteristic> CharacteristicData { get; private init; } = [];
	public IReadOnlyList<MutationTrait> TraitData { get; private init; } = [];
	public IReadOnlyList<long> NewTalentIds { get; private init; } = [];
	public IReadOnlyList<string> NewEliteAdvanceNames { get; private init; } = [];
	[JsonIgnore]
	public string Label => Name;

	#region Methods overhead
	/// <summary>
	/// Equal only when Id and Name both match; the hash combines those two values.
	/// </summary>
	public bool Equals(StandaloneMutation? other) => other is not null && Id == other.Id && Name == other.Name;
	public override bool Equals(object? other) => other == this || Equals(other as StandaloneMutation);
	public override int GetHashCode() => HashCode.Combine(Id, Name);

	public override string ToString() => Label;
	#endregion
}
