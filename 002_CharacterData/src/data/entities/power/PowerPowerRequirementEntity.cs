/*
 * Power-on-power requirement. Power and Requirement both point at PowerEntity, through powerId and
 * requirementId, and each row also stores a choice integer.
 */
namespace CharacterData.data.entities.power;

public class PowerPowerRequirementEntity {
    private PowerPowerRequirementEntity() { }

    public long id { get; private set; }

    public long powerId { get; private set; }

    public long requirementId { get; private set; }

    public int choice { get; private set; }

    // --------------------------------
    // Relationships

    public PowerEntity Power { get; private set; }

    public PowerEntity Requirement { get; private set; }
}
