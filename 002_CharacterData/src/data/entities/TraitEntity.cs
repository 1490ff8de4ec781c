/*
 * Catalogue entry for a trait with a description and an isMultiple flag, plus the character
 * traits, mutation traits and talent requirements that point to it.
 */
namespace CharacterData.data.entities;
public class TraitEntity
{
    private TraitEntity() { }
    public long id { get; private set; }
    public string name { get; private set; }
    public bool isMultiple { get; private set; }
    public string description { get; private set; }

    public List<CharacterTraitEntity> CharacterTraits { get; private set; }
    public List<mutation.MutationTraitEntity> MutationTraits { get; private set; }
    public List<talent.TalentTraitRequirementEntity> TalentTraitRequirement { get; private set; }
}
