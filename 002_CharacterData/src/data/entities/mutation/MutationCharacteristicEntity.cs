/*
 * Each row ties a mutation to a characteristic with an integer value and keeps navigations to
 * both.
 */
namespace CharacterData.data.entities.mutation;

public class MutationCharacteristicEntity {
    private MutationCharacteristicEntity() { }

    public long id { get; private set; }

    public long mutationId { get; private set; }

    public long characteristicId { get; private set; }

    public int value { get; private set; }

    // -----------------------------
    // Relationships

    public MutationEntity Mutation { get; private set; }

    public CharacteristicEntity Characteristic { get; private set; }
}
