/*
 * Loads the mutations of one mutation set once at construction, projected from MutationEntity to
 * StandaloneMutation, and maps rolls onto them.
 */
using CharacterData.data.dto.mutation;
using CharacterData.data.entities.mutation;
using CharacterManagementData.io.mutation;
using CharacterManagementData.logic.mutation;
using GenericServices;

namespace CharacterManagementData.io.database.mutation;

public sealed class MutationDatabaseSource : IFullMutationSource, IRandomMutationSource
{
    public MutationDatabaseSource(IReadOnlyCrudServicesAsync databaseService, string mutationSet)
        => AllMutations = databaseService.ProjectFromEntityToDto<MutationEntity, StandaloneMutation>(query =>
                query.Where(mutation => mutation.set == mutationSet))
            .ToList();

    public IReadOnlyCollection<StandaloneMutation> AllMutations { get; }

    /// <summary>
    /// Bounds are inclusive, so roll 7 fits a mutation spanning 5 to 8; a roll covered by no
    /// mutation or by several makes Single throw.
    /// </summary>
    public StandaloneMutation GetRandomMutation(int roll) =>
        AllMutations.Single(mutation => roll >= mutation.RandomMinimum && roll <= mutation.RandomMaximum);
}
