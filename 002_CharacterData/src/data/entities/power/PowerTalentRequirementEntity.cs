/*
 * Link row naming a talent that a power requires, with navigations to both.
 */
using CharacterData.data.entities.talent;

namespace CharacterData.data.entities.power;

public class PowerTalentRequirementEntity {
    private PowerTalentRequirementEntity() { }

    public long id { get; private set; }

    public long powerId { get; private set; }

    public long talentId { get; private set; }

    // ------------------------------
    // Relationships

    public PowerEntity Power { get; private set; }

    public TalentEntity Talent { get; private set; }
}
