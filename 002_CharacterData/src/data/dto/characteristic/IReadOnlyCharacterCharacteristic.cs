/*
 * Read-only characteristic entry: the characteristic id plus the integers Value, HowManyUpdates,
 * MinimumValue and EliteBonus.
 */
namespace CharacterData.data.dto.characteristic;

public interface IReadOnlyCharacterCharacteristic : IDtoWithId
{
    public long CharacteristicId { get; }
    public int Value { get; }
    public int HowManyUpdates { get; }
    public int MinimumValue { get; }
    public int EliteBonus { get; }
}
