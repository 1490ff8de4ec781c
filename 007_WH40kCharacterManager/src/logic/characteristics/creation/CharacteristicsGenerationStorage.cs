using CharacterManagementData.data.dto.characteristic;
using CharacterManagementData.logic.characteristics;
using CharacterManagementData.logic.creation.step;

namespace WH40kCharacterManager.logic.characteristics.creation;

/// <summary>
/// The characteristics generator of one creation: its creation managers hold the rolls the player makes (or the
/// program rolls) until the character is generated.
/// </summary>
public sealed class CharacteristicsGenerationStorage : CharacteristicsGenerator, ICharacteristicsGenerationStorage
{
    public CharacteristicsGenerationStorage(CharacteristicGenerationData config,
        IReadOnlyList<StandaloneCharacteristicWithAptitudes> basicCharacteristics,
        ICreationStepsStorage creationStepsStorage)
        : base(config, basicCharacteristics, creationStepsStorage)
    {
    }

    /// <summary>True when the rolls are made outside the program and typed in.</summary>
    public bool ExternalSource { get; set; }
}
