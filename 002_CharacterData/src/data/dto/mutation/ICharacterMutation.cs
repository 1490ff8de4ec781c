/*
 * Mutation entry holding MutationId and a nullable WoundsBonus, with CorrespondsTo for matching a
 * StandaloneMutation; the second interface adds name and description.
 */
namespace CharacterData.data.dto.mutation;

public interface ICharacterMutation : IDtoWithId
{
    public long MutationId { get; }

    public int? WoundsBonus { get; }

    public bool CorrespondsTo(StandaloneMutation mutation);
}

public interface ICharacterMutationWithName : ICharacterMutation
{
    public string Name { get; }
    
    public string Description { get; }
}
