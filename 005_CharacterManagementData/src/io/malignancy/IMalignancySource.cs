/*
 * Two separate malignancy contracts: one exposes the whole read-only collection, the other draws a
 * single random malignancy.
 */
using CharacterData.data.dto.malignancy;

namespace CharacterManagementData.io.malignancy;

public interface IMalignancySource
{
	IReadOnlyCollection<StandaloneMalignancy> AllMalignancies { get; }
}

public interface IRandomMalignancySource
{
	StandaloneMalignancy GetRandomMalignancy();
}
