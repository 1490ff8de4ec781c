/*
 * Rating requirement of a talent, with the same shape as the power one: an integer rating plus
 * ratingType text.
 */
namespace CharacterData.data.entities.talent;

public class TalentRatingRequirementEntity {
    private TalentRatingRequirementEntity() { }

    public long id { get; private set; }

    public long talentId { get; private set; }

    public int rating { get; private set; }

    public string ratingType { get; private set; }

    //----------------------------------
    // Relationships

    public TalentEntity Talent { get; private set; }
}
