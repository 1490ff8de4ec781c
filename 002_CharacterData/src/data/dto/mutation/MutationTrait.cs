/*
 * Holds one trait a mutation grants: the trait's id and name, an optional count and an optional
 * characteristic id, all fixed by the constructor.
 */
using CharacterData.data.entities.mutation;
using GenericServices;

namespace CharacterData.data.dto.mutation;

/// <summary>A trait a mutation gives.</summary>
public sealed class MutationTrait : ILinkToEntity<MutationTraitEntity>
{
	public MutationTrait(long traitId, string traitName, int? howMany, long? characteristicId)
	{
		TraitId = traitId;
		TraitName = traitName;
		HowMany = howMany;
		CharacteristicId = characteristicId;
	}

	public long TraitId { get; }
	public string TraitName { get; }
	public int? HowMany { get; }
	public long? CharacteristicId { get; }
}
