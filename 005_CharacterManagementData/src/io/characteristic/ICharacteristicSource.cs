/*
 * Lists every standalone characteristic together with its aptitudes; a flag chooses whether
 * influence is included.
 */
using CharacterManagementData.data.dto.characteristic;

namespace CharacterManagementData.io.characteristic;

public interface ICharacteristicSource
{
	IReadOnlyList<StandaloneCharacteristicWithAptitudes> GetAllCharacteristics(bool withInfluence);
}
