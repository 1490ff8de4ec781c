/*
 * Holds read-only creation managers keyed by characteristic type, plus a settable ExternalSource
 * flag.
 */
using CharacterData.data.enums;
using CharacterManagementData.logic.characteristics.creation;

namespace WH40kCharacterManager.logic.characteristics.creation;

public interface ICharacteristicsGenerationStorage
{
    IReadOnlyDictionary<CharacteristicType, CharacteristicCreationManager> CreationManagers { get; }
    bool ExternalSource { get; set; }
}
