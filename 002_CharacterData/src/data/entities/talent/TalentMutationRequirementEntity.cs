/*
 * Links a talent to a mutation it requires; mutationId is nullable, so a row may carry no
 * mutation.
 */
namespace CharacterData.data.entities.talent;
using mutation;
public class TalentMutationRequirementEntity {
    private TalentMutationRequirementEntity() { }

    public long id { get; private set; }
    public long talentId { get; private set; }
    public long? mutationId { get; private set; }
    public TalentEntity Talent { get; private set; }
    public MutationEntity Mutation { get; private set; }
}
