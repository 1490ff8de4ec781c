/*
 * Rolls all of a character's basic characteristics at once. The constructor builds one creation
 * manager per characteristic type, all of one class picked by the generation config. Generate asks
 * each manager for a characteristic and hands the results to the character in a single
 * SetCharacteristics call.
 */
namespace CharacterManagementData.logic.characteristics;

using System.Collections.Frozen;
using System.Linq;
using CharacterManagementData.logic.characteristics.creation;
using CharacterManagementData.logic.creation.step;
using data.dto.character;
using CharacterData.data.dto.character;
using data.dto.characteristic;
using CharacterData.data.dto.characteristic;
using data.enums;
using CharacterData.data.enums;

public class CharacteristicsGenerator : ICharacteristicsGenerator
{
    public CharacteristicsGenerator(
        CharacteristicGenerationData config,
        IReadOnlyList<StandaloneCharacteristicWithAptitudes> basicCharacteristics,
        ICreationStepsStorage creationStepsStorage)
    {
        // Keyed by characteristic type, so ToDictionary throws ArgumentException if two basic
        // characteristics share a type. RollingWithDiscard picks the manager class for every
        // entry.
        CreationManagers = basicCharacteristics.ToDictionary(c => c.Type, c =>
        {
            if (!config.RollingWithDiscard)
            {
                return new SimpleCharacteristicCreationManager(config, creationStepsStorage, c);
            }
            // The cast gives both lambda branches the common base type, so the dictionary's value
            // type is CharacteristicCreationManager.
            return (CharacteristicCreationManager)new CharacteristicCreationManagerWithDiscarding(config, creationStepsStorage, c);
        }).ToFrozenDictionary();
    }

    public IReadOnlyDictionary<CharacteristicType, CharacteristicCreationManager> CreationManagers { get; }

    public void Generate(ICharacterWithEditableCharacteristics character)
    {
        // Select is lazy, so each manager rolls only as SetCharacteristics enumerates the
        // sequence. The order follows the frozen dictionary, which need not match the order of the
        // input list.
        character.SetCharacteristics(CreationManagers.Select(m => m.Value.GenerateCharacteristic()));
    }
}
