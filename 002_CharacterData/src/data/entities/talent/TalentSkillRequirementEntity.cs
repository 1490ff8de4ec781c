/*
 * Skill requirement of a talent, with speciality text, rank, howManySkills and a choice integer.
 */
namespace CharacterData.data.entities.talent;

public class TalentSkillRequirementEntity {
    private TalentSkillRequirementEntity() { }

    public long id { get; private set; }

    public long talentId { get; private set; }

    /// <summary>
    /// skillId is nullable, so a row may name no skill and leave Skill unset.
    /// </summary>
    public long? skillId { get; private set; }

    public string speciality { get; private set; }

    public int rank { get; private set; }

    public int howManySkills { get; private set; }

    public int choice { get; private set; }
    //----------------------------------
    // Relationships

    public TalentEntity Talent { get; private set; }

    public SkillEntity Skill { get; private set; }
}
