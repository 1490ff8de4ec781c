/*
 * Elite advance tied to a mutation. The advance is kept as a plain name string with no link to
 * another entity.
 */
namespace CharacterData.data.entities.mutation;

public class MutationEliteAdvanceEntity {
    private MutationEliteAdvanceEntity() { }

    public long id { get; private set; }

    public long mutationId { get; private set; }

    public string name { get; private set; }

    // ---------------------------------
    // Relationships

    public MutationEntity Mutation { get; private set; }
}
