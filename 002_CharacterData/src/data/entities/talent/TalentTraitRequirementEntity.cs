/*
 * Trait requirement of a talent: a link row with navigations to the talent and the trait.
 */
namespace CharacterData.data.entities.talent;

public class TalentTraitRequirementEntity {
    private TalentTraitRequirementEntity() { }

    public long id { get; private set; }

    public long talentId { get; private set; }

    public long traitId { get; private set; }

    //----------------------------------
    // Relationships

    public TalentEntity Talent { get; private set; }

    public TraitEntity Trait { get; private set; }
}
