/*
 * Trait granted by a mutation. Because characteristicId and howMany are nullable, a row may carry
 * no characteristic link and no count.
 */
namespace CharacterData.data.entities.mutation;

public class MutationTraitEntity {
    private MutationTraitEntity() { }

    public long id { get; private set; }

    public long mutationId { get; private set; }

    public long traitId { get; private set; }

    public long? characteristicId { get; private set; }

    public int? howMany { get; private set; }

    // ---------------------------
    // Relationships

    public MutationEntity Mutation { get; private set; }

    public TraitEntity Trait { get; private set; }

    public CharacteristicEntity Characteristic { get; private set; }
}
