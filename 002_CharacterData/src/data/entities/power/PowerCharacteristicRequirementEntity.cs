/*
 * Characteristic requirement of a power: the characteristic id and an integer value, with
 * navigations to the power and the characteristic.
 */
namespace CharacterData.data.entities.power;

public class PowerCharacteristicRequirementEntity {
    private PowerCharacteristicRequirementEntity() { }

    public long id { get; private set; }

    public long powerId { get; private set; }

    public long characteristicId { get; private set; }

    public int value { get; private set; }

    //----------------------------------
    // Relationships

    public PowerEntity Power { get; private set; }

    public CharacteristicEntity Characteristic { get; private set; }
}
