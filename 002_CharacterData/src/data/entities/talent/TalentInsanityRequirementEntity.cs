/*
 * Holds a single insanity value required by one talent, keyed by talentId.
 */
namespace CharacterData.data.entities.talent;
public class TalentInsanityRequirementEntity {
    private TalentInsanityRequirementEntity() { }

    public long id { get; private set; }
    public long talentId { get; private set; }
    public int value { get; private set; }
    public TalentEntity Talent { get; private set; }
}
