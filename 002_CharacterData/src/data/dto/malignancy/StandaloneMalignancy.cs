/*
 * Read-only description of a malignancy, holding a name, a description and the RandomMinimum and
 * RandomMaximum bounds. Its properties have private init accessors, so code outside the class
 * cannot set them.
 */
using CharacterData.data.entities;
using GenericServices;
using System.ComponentModel;
using System.Text.Json.Serialization;

namespace CharacterData.data.dto.malignancy;

public sealed class StandaloneMalignancy : DtoWithId, IElementWithLabel, IEquatable<StandaloneMalignancy>, ILinkToEntity<MalignancyEntity>
{
	[ReadOnly(true)]
	public string Name { get; private init; } = null!;
	[ReadOnly(true)]
	public string Description { get; private init; } = string.Empty;
	[ReadOnly(true)]
	public int RandomMinimum { get; private init; }
	[ReadOnly(true)]
	public int RandomMaximum { get; private init; }
	[JsonIgnore]
	public string Label => Name;

	#region Methods overhead
	/// <summary>
	/// Equal only when both Id and Name match; the hash combines the same two values.
	/// </summary>
	public bool Equals(StandaloneMalignancy? other) => other is not null && Id == other.Id && Name == other.Name;
	public override bool Equals(object? other) => other == this || Equals(other as StandaloneMalignancy);
	public override int GetHashCode() => HashCode.Combine(Id, Name);

	public override string ToString() => Label;
	#endregion
}
