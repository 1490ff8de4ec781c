/*
 * Power requirement of a talent, the opposite direction to PowerTalentRequirementEntity. It names
 * a power, a count of it and a choice integer, with navigations to both ends.
 */
using CharacterData.data.entities.power;

namespace CharacterData.data.entities.talent;

public class TalentPowerRequirementEntity {
    private TalentPowerRequirementEntity() { }

    public long id { get; private set; }

    public long talentId { get; private set; }

    public long powerId { get; private set; }

    public int howMany { get; private set; }

    public int choice { get; private set; }

    //----------------------------------
    // Relationships

    public TalentEntity Talent { get; private set; }

    public PowerEntity Power { get; private set; }
}
