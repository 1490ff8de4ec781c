/*
 * Link row granting one talent through one mutation, with navigations to both the mutation and the
 * talent.
 */
using CharacterData.data.entities.talent;

namespace CharacterData.data.entities.mutation;

public class MutationTalentEntity {
    private MutationTalentEntity() { }

    public long id { get; private set; }

    public long mutationId { get; private set; }

    public long talentId { get; private set; }

    // ---------------------------
    // Relationships

    public MutationEntity Mutation { get; private set; }

    public TalentEntity Talent { get; private set; }
}
