/*
 * Link row tying one character to one mutation, with a navigation to each side and its ids from
 * EntityWithIdAndExternalId.
 */
using GenericServices;

namespace CharacterData.data.entities.mutation;

public class CharacterMutationEntity : EntityWithIdAndExternalId {
    private CharacterMutationEntity() { }

    public long characterId { get; private set; }

    public long mutationId { get; private set; }

    //-------------------------
    // Relationships

    public MutationEntity Mutation { get; private set; }

    public CharacterEntity Character { get; private set; }
}
