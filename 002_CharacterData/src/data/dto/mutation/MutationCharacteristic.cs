using CharacterData.data.entities.mutation;
using GenericServices;

namespace CharacterData.data.dto.mutation;

/// <summary>A characteristic a mutation changes: <see cref="Value"/> 0 means a random malus, -1 half of one.</summary>
public sealed class MutationCharacteristic : ILinkToEntity<MutationCharacteristicEntity>
{
	public MutationCharacteristic(long characteristicId, int value)
	{
		CharacteristicId = characteristicId;
		Value = value;
	}

	public long CharacteristicId { get; }
	public int Value { get; }
}
