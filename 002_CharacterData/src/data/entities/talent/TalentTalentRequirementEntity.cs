/*
 * Talent-on-talent requirement. Talent and Requirement both point at TalentEntity, and each row
 * adds speciality text, a count and a choice integer.
 */
namespace CharacterData.data.entities.talent;

public class TalentTalentRequirementEntity {
    private TalentTalentRequirementEntity() { }

    public long id { get; private set; }

    public long talentId { get; private set; }

    public long requirementId { get; private set; }

    public string speciality { get; private set; }

    public int howMany { get; private set; }

    public int choice { get; private set; }
    //----------------------------------
    // Relationships

    public TalentEntity Talent { get; private set; }

    public TalentEntity Requirement { get; private set; }
}
