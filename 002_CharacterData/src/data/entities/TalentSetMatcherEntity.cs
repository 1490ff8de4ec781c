/*
 * Ties a name string to one talent through talentId and the Talent reference.
 */
namespace CharacterData.data.entities;
public class TalentSetMatcherEntity {
    private TalentSetMatcherEntity() { }

    public long id { get; private set; }
    public long talentId { get; private set; }
    public string name { get; private set; }
    public talent.TalentEntity Talent { get; private set; }
}
