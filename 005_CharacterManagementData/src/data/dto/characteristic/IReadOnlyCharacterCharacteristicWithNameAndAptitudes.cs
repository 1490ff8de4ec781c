/*
 * Characteristic readable by name that also has the members of IAdvanceWithThreeAptitudes.
 */
using CharacterData.data.dto.characteristic;

namespace CharacterManagementData.data.dto.characteristic;

public interface IReadOnlyCharacterCharacteristicWithNameAndAptitudes : IReadOnlyCharacterCharacteristicWithName, IAdvanceWithThreeAptitudes
{
}
