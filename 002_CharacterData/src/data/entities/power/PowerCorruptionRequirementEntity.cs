/*
 * Corruption requirement of a power, holding only an integer value and the power link.
 */
namespace CharacterData.data.entities.power;

public class PowerCorruptionRequirementEntity {
    private PowerCorruptionRequirementEntity() { }

    public long id { get; private set; }

    public long powerId { get; private set; }

    public int value { get; private set; }

    //----------------------------------
    // Relationships

    public PowerEntity Power { get; private set; }
}
