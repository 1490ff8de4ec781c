/*
 * Skill requirement of a power: skill id, speciality text, rank and a choice integer, with
 * navigations to the power and the skill.
 */
namespace CharacterData.data.entities.power;

public class PowerSkillRequirementEntity {
    private PowerSkillRequirementEntity() { }

    public long id { get; private set; }

    public long powerId { get; private set; }

    public long skillId { get; private set; }

    public string speciality { get; private set; }

    public int rank { get; private set; }

    public int choice { get; private set; }

    // ------------------------------
    // Relationships

    public PowerEntity Power { get; private set; }

    public SkillEntity Skill { get; private set; }
}
