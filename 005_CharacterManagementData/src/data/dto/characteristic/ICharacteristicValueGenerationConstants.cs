namespace CharacterManagementData.data.dto.characteristic;

/// <summary>
/// How a characteristic value is generated at creation: <see cref="BaseValue"/> plus a roll of at least <see cref="MinimumRollValue"/>.
/// </summary>
public interface ICharacteristicValueGenerationConstants
{
    int BaseValue { get; }

    int MinimumRollValue { get; }
}
