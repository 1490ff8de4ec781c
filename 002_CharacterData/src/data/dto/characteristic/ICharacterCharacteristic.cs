/*
 * Editable characteristic that redeclares each numeric member with new and a setter, so one
 * settable property satisfies both contracts; CharacteristicId stays read-only.
 */
namespace CharacterData.data.dto.characteristic;

public interface ICharacterCharacteristic : IReadOnlyCharacterCharacteristic
{
    public new int Value { get; set; }
    public new int HowManyUpdates { get; set; }
    public new int MinimumValue { get; set; }
    public new int EliteBonus { get; set; }
}
