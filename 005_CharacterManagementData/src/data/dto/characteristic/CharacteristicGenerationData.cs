namespace CharacterManagementData.data.dto.characteristic;

/// <summary>
/// Characteristic generation of a creation type.
/// </summary>
/// <param name="baseValue">Value added to each roll.</param>
/// <param name="minimumRollValue">Lowest roll a characteristic may have.</param>
/// <param name="useInfluence">Whether the creation type has the Influence characteristic.</param>
/// <param name="rollingWithDiscard">Whether rolls are made with discarding (creation steps may remove the worst dice).</param>
public sealed class CharacteristicGenerationData(int baseValue, int minimumRollValue, bool useInfluence, bool rollingWithDiscard)
    : ICharacteristicValueGenerationConstants
{
    public int BaseValue { get; } = baseValue;

    public int MinimumRollValue { get; } = minimumRollValue;

    public bool UseInfluence { get; } = useInfluence;

    public bool RollingWithDiscard { get; } = rollingWithDiscard;
}
