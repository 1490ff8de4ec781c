/*
 * Rating requirement of a power: an integer rating paired with a free-text ratingType, with no
 * link other than the power.
 */
namespace CharacterData.data.entities.power;

public class PowerRatingRequirementEntity {
    private PowerRatingRequirementEntity() { }

    public long id { get; private set; }

    public long powerId { get; private set; }

    public int rating { get; private set; }

    public string ratingType { get; private set; }

    // ------------------------------
    // Relationships

    public PowerEntity Power { get; private set; }
}
