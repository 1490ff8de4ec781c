/*
 * Records a mutation a character has by copying the id, name, description and wounds bonus of its
 * StandaloneMutation when created. JSON keeps only MutationId and skips the copied values.
 * Equality, hashing and CorrespondsTo all compare MutationId, so two entries for one mutation are
 * equal even if their own Ids differ.
 */
using CharacterData.data.entities.mutation;
using GenericServices;
using System.Text.Json.Serialization;

namespace CharacterData.data.dto.mutation;

public sealed class ExtendedCharacterMutation : DtoWithId, ICharacterMutationWithName, IElementWithLabel, ILinkToEntity<CharacterMutationEntity>, IEquatable<ExtendedCharacterMutation>, ICloneable
{
	private ExtendedCharacterMutation() { }

	public ExtendedCharacterMutation(StandaloneMutation mutation)
	{
		MutationId = mutation.Id;
		Name = mutation.Name;
		Description = mutation.Description;
		WoundsBonus = mutation.WoundsBonus;
	}

	public long MutationId { get; private set; }
	[JsonIgnore]
	public string Name { get; private set; } = null!;
	[JsonIgnore]
	public string Description { get; private set; } = string.Empty;
	/// <summary>
	/// Null when the source mutation has no wounds bonus, since the nullable value is copied
	/// unchanged.
	/// </summary>
	[JsonIgnore]
	public int? WoundsBonus { get; private set; }
	[JsonIgnore]
	public string Label => Name;

	public bool CorrespondsTo(StandaloneMutation mutation) => MutationId == mutation.Id;

	#region Methods overhead
	public object Clone() => new ExtendedCharacterMutation
	{
		Id = Id, ExternalId = ExternalId, MutationId = MutationId, Name = Name, Description = Description, WoundsBonus = WoundsBonus
	};

	public bool Equals(ExtendedCharacterMutation? other) => other is not null && MutationId == other.MutationId;
	public override bool Equals(object? other) => other == this || Equals(other as ExtendedCharacterMutation);
	public override int GetHashCode() => MutationId.GetHashCode();

	public override string ToString() => Label;
	#endregion
}
