/*
 * Records a malignancy a character has by copying the id, name and description of its
 * StandaloneMalignancy when created, rather than holding the object. Only MalignancyId is
 * serialized; JSON skips name, description and label. Equality, hashing and CorrespondsTo all use
 * MalignancyId alone.
 */
using CharacterData.data.entities;
using GenericServices;
using System.Text.Json.Serialization;

namespace CharacterData.data.dto.malignancy;

public sealed class ExtendedCharacterMalignancy : DtoWithId, ICharacterMalignancyWithName, IElementWithLabel, ILinkToEntity<CharacterMalignancyEntity>, IEquatable<ExtendedCharacterMalignancy>, ICloneable
{
	/// <summary>
	/// Parameterless constructor used by Clone, which fills every property through an initializer.
	/// </summary>
	private ExtendedCharacterMalignancy() { }

	public ExtendedCharacterMalignancy(StandaloneMalignancy malignancy)
	{
		MalignancyId = malignancy.Id;
		Name = malignancy.Name;
		Description = malignancy.Description;
	}

	public long MalignancyId { get; private set; }
	[JsonIgnore]
	public string Name { get; private set; } = null!;
	[JsonIgnore]
	public string Description { get; private set; } = string.Empty;
	[JsonIgnore]
	public string Label => Name;

	public bool CorrespondsTo(StandaloneMalignancy malignancy) => MalignancyId == malignancy.Id;

	#region Methods overhead
	public object Clone() => new ExtendedCharacterMalignancy
	{
		Id = Id, ExternalId = ExternalId, MalignancyId = MalignancyId, Name = Name, Description = Description
	};

	/// <summary>
	/// Two records of the same malignancy are equal whatever their own Id or copied text.
	/// </summary>
	public bool Equals(ExtendedCharacterMalignancy? other) => other is not null && MalignancyId == other.MalignancyId;
	public override bool Equals(object? other) => other == this || Equals(other as ExtendedCharacterMalignancy);
	public override int GetHashCode() => MalignancyId.GetHashCode();

	public override string ToString() => Label;
	#endregion
}
